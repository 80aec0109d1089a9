/*
 * Holds one shared fiscal cash register connection in a static field and forwards every register
 * operation to it. KasaFiskalnaOpen reads the register's configuration row by id from
 * public.kasafis_konfig. It picks the implementation from the register type and opens the
 * connection with the connection string, register number, header and encoding. All other methods
 * simply call through to that field, so KasaFiskalnaOpen must succeed before any of them, and
 * KasaFiskalnaClose ends the session. Only register type 1 is supported.
 */
using Eden.Src.Fiscal;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using System;
using System.Data;
using System.Windows.Forms;

namespace Eden.Src.AlgorEngine
{
	public static class FiscalCashRegisterHelper
	{
		/// <summary>
		/// Null until a successful KasaFiskalnaOpen, and replaced by each later successful open.
		/// </summary>
		private static IFiscalCashRegister fcr;

		public static void KasaFiskalnaOpen(long id)
		{
			// These defaults are used when no row matches or reading fails.
			int registerType = 1;
			string connectionString = "$1\tCOM3:115200:STX0:1\t3";
			// The default is traced as follows: splitting on tab gives "$1" first, and
			// Substring(1) yields "1", so header becomes "#1" followed by two "#" lines, each
			// ending in CRLF.
			string para = connectionString.Split('\t')[0].Substring(1);
			string header = "#" + para + "\r\n#\r\n#\r\n";
			int conversion = 2;
			// Coalesce turns null columns into 0, '' or 2, so int.Parse and the string
			// replacements get usable values. A null type becomes 0 and is then rejected below.
			using (IDbCommand dbCommand = DbFactory.GetCommand("SELECT coalesce(typ_kasy,0) as typ_kasy, coalesce(connecting_string,''), coalesce(register_number,''), coalesce(register_header,''), coalesce(encoding_number,2) as encoding_number  FROM public.kasafis_konfig where id=:id "))
			{
				dbCommand.Parameters.Add(DbFactory.GetDataParameter("id", id));
				try
				{
					using (IDataReader dataReader = dbCommand.ExecuteReader())
					{
						if (dataReader.Read())
						{
							registerType = int.Parse(dataReader[0].ToString());
							connectionString = dataReader[1].ToString();
							para = dataReader[2].ToString();
							header = dataReader[3].ToString();
							conversion = int.Parse(dataReader[4].ToString());
							// The stored text holds literal backslash escapes, which are turned
							// into a real tab and a real CRLF here.
							connectionString = connectionString.Replace("\\t", "\t");
							header = header.Replace("\\r\\n", "\r\n");
						}
						else
						{
							// After this notice, opening still goes ahead with the defaults.
							Messages.ShowMessage("Kasa nie odnaleziona", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
						}
					}
				}
				catch (Exception ex)
				{
					// A read or parse error is reported, and opening continues with whichever
					// values were assigned before the failure.
					Messages.ShowError(ex.Message, "Błąd przy czytaniu  public.kasafis_konfig", true);
				}
			}
			// Any type other than 1 shows an error and returns without touching fcr or opening
			// anything.
			if (registerType == 1)
			{
				fcr = new ElzabCashRegister();
			}
			else
			{
				Messages.ShowError($"Brak kasy o numerze {registerType}", "Komunikat", true);
				return;
			}
			fcr.OpenConnection(connectionString, para, header, conversion);
		}

		public static void KasaFiskalnaClose()
		{
			fcr.CloseConnection();
		}

		/// <summary>
		/// This and each following method forward to the register opened last and return its result
		/// unchanged.
		/// </summary>
		public static string ReadNrKasy()
		{
			return fcr.ReadNrKasy();
		}

		public static void WriteNrKasy(string value)
		{
			fcr.WriteNrKasy(value);
		}

		public static string ReadZegar()
		{
			return fcr.ReadZegar();
		}

		public static string ReadTowar(string value)
		{
			return fcr.ReadTowar(value);
		}

		public static void WriteTowar(string value)
		{
			fcr.WriteTowar(value);
		}

		public static string ReadTowarMax()
		{
			return fcr.ReadTowarMax();
		}

		public static string ReadJednost()
		{
			return fcr.ReadJednost();
		}

		public static void WriteJednost(string value)
		{
			fcr.WriteJednost(value);
		}

		public static string ReadTWagMax()
		{
			return fcr.ReadTWagMax();
		}

		public static void WriteTWaga(string value)
		{
			fcr.WriteTWaga(value);
		}

		public static string ReadSpOpMax(string value)
		{
			return fcr.ReadSpOpMax(value);
		}

		public static string ReadPSprzed()
		{
			return fcr.ReadPSprzed();
		}

		public static string ReadRekorMax()
		{
			return fcr.ReadRekorMax();
		}

		public static void DeleteTowar(string value)
		{
			fcr.DeleteTowar(value);
		}

		public static void DeleteTowarMax()
		{
			fcr.DeleteTowarMax();
		}

		public static string ReadGrupa()
		{
			return fcr.ReadGrupa();
		}

		public static void WriteGrupa(string value)
		{
			fcr.WriteGrupa(value);
		}

		public static void DeleteGrupa(string value)
		{
			fcr.DeleteGrupa(value);
		}

		public static void DeleteGrupaMax()
		{
			fcr.DeleteGrupaMax();
		}

		public static string ReadPlat()
		{
			return fcr.ReadPlat();
		}

		public static void WritePlat()
		{
			fcr.WritePlat();
		}

		public static string ReadTypUrz()
		{
			return fcr.ReadTypUrz();
		}

		public static string ReadStatus()
		{
			return fcr.ReadStatus();
		}

		public static string ReadDaneUz()
		{
			return fcr.ReadDaneUz();
		}

		public static void WriteBlok(string value)
		{
			fcr.WriteBlok(value);
		}

		public static string ReadNrTowar()
		{
			return fcr.ReadNrTowar();
		}

		public static string ReadRabNPod()
		{
			return fcr.ReadRabNPod();
		}

		public static string ReadNrParag()
		{
			return fcr.ReadNrParag();
		}

		public static string ReadPodatek()
		{
			return fcr.ReadPodatek();
		}

		public static string ReadSBajty()
		{
			return fcr.ReadSBajty();
		}

		public static string ReadSTowar(string value)
		{
			return fcr.ReadSTowar(value);
		}

		public static void WriteSTowar(string value)
		{
			fcr.WriteSTowar(value);
		}

		public static void DeleteSTowar(string value)
		{
			fcr.DeleteSTowar(value);
		}

		public static string ReadSTowMax()
		{
			return fcr.ReadSTowMax();
		}

		public static void DeleteSTowMax()
		{
			fcr.DeleteSTowMax();
		}

		public static void DeleteSprawdz()
		{
			fcr.DeleteSprawdz();
		}

		/// <summary>
		/// Like the other forwarders, this depends on KasaFiskalnaOpen having set fcr first.
		/// </summary>
		public static void KasaToMagazyn()
		{
			fcr.KasaToMagazyn();
		}

		public static void MagazynToKasa()
		{
			fcr.MagazynToKasa();
		}
	}
}

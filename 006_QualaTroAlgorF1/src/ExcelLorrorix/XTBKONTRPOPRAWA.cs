/*
 * Reads a spreadsheet row by row and corrects contractor data in the database. Columns 4 and 5 are
 * flagged as dates and column 33 as a number before reading. The padded second cell is looked up
 * as a contractor number in kontr. When a contractor is found, its nazwa1 is rewritten from two
 * name cells. Its country in kontr_inform is then set to a Polish name, updating the existing row
 * or inserting a new one.
 */
using System.IO.Compression;
using System.Net.Mail;
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
	public class XTBKONTRPOPRAWA : AlgorBase
	{			
		public void A00 ()
		{
#region initA
			// Holds one spreadsheet row: the cell in column kol is stored at v[kol - 1], so 44
			// slots cover columns 1 to 44.
			v = Tabl (new object[44]);

			XlsOpen (0);
			XlsSetDateColumns ("4,5");
			XlsSetNumberColumns ("33");
			kolumny = XlsColumnCount ();
			rekordy = XlsRowCount ();

			// Either count being -1 means the workbook did not open, and the method returns before
			// the progress display starts.
			if (kolumny == -1 || rekordy == -1)
			{
				ShowM ("Plik nie został otworzony, import został anulowany!", "Import", 0);
				return;
			}				

			gl = 1;

			lp = 1;

			ProgressStart ();

			for (int r = 1; r <= rekordy ; r++)
			{
				for (int kol = 1; kol <= kolumny ; kol++)
				{
					dane = XlsRead (r, kol);
					v[kol - 1] = dane;
			
				}
#endregion
				if (v[1] != "Login")
				{
					lk = Length (v[1]);

					// Rows whose second cell has length 0 get no lookup and no update.
					if (lk != 0)
					{
						ch = "0";
						// The value padded here to width 6 with "0" is the one bound to :nrk in
						// the lookup below.
						v[1] = PadLeft (v[1], 6, ch);

						s1 = @"
                     SELECT id, nip, kod, skrot, nazwa1
                     FROM kontr
                     WHERE nr_kontr = :nrk;
                  ";
						SqlSetCommand (s1);

						SqlAddParameter ("nrk", v[1]);

						SqlOpenQuery ();

						TKontr = ReadSelect ();

						// Rows with no matching contractor are left untouched.
						if (IsSelect)
						{
							// The name is column 7 then column 6, so "Jan" and "Nowak" become "Jan
							// Nowak".
							_nazwa = ((Trim (v[6]) + " ") + Trim (v[5]));

							SqlSetCommand (" UPDATE kontr SET nazwa1 = :nazwa WHERE id=:idd ");

							SqlAddParameter ("nazwa", _nazwa);

							SqlAddParameter ("idd", TKontr[0]);

							SqlOpenDml ();

							SqlSetCommand (" SELECT id FROM kontr_inform WHERE id_kontr = :idk ");

							SqlAddParameter ("idk", TKontr[0]);

							SqlOpenQuery ();

							TInform = ReadSelect ();

							// The country comes from column 29; names the switch does not list are
							// stored exactly as trimmed.
							string kraj = Trim (v[28]);

							switch (kraj)
							{
								case "Poland":
									kraj = "Polska";
									break;
								case "Germany":
									kraj = "Niemcy";
									break;
								case "Ukraine":
									kraj = "Ukraina";
									break;
								case "Switzerland":
									kraj = "Szwajcaria";
									break;
								case "United States":
									kraj = "Stany Zjednoczone";
									break;
								case "Uzbekistan":
									kraj = "Uzbekistan";
									break;
								case "Turkey":
									kraj = "Turcja";
									break;
								case "Slovakia":
									kraj = "Słowacja";
									break;
								case "Russia":
									kraj = "Rosja";
									break;
								case "Australia":
									kraj = "Australia";
									break;
								case "Austria":
									kraj = "Austria";
									break;
								case "Azerbaijan":
									kraj = "Azerbejdżan";
									break;
								case "Belarus":
									kraj = "Białoruś";
									break;
								case "Canada":
									kraj = "Kanada";
									break;
								case "Cyprus":
									kraj = "Cypr";
									break;
								case "Czech Republic":
									kraj = "Czechy";
									break;
								case "Estonia":
									kraj = "Estonia";
									break;
								case "France":
									kraj = "Francja";
									break;
								case "Holand":
									kraj = "Holandia";
									break;
								case "Indie":
									kraj = "Indie";
									break;
								case "Ireland":
									kraj = "Irlandia";
									break;
								case "Israel":
									kraj = "Izrael";
									break;
								case "Japan":
									kraj = "Japonia";
									break;
								case "Lithuania":
									kraj = "Litwa";
									break;
								case "Iran":
									kraj = "Iran";
									break;
							}

							// IsSelect now reflects the kontr_inform query, so an existing info
							// row is updated, and otherwise a new one is inserted with an id taken
							// from kontr_inform_id_seq.
							if (IsSelect)
							{
								SqlSetCommand (" UPDATE kontr_inform SET kraj = :kraj WHERE id = :idd");

								SqlAddParameter ("idd", TInform[0]);

								SqlAddParameterT<string> ("kraj", kraj);

								SqlOpenDml ();

							}
							else
							{
								SqlSetCommand (" INSERT INTO kontr_inform (id, id_kontr, kraj) VALUES(nextval('kontr_inform_id_seq'), :idk, :kraj) ");

								SqlAddParameter ("idk", TKontr[0]);
								SqlAddParameterT<string> ("kraj", kraj);

								SqlOpenDml ();

							}
						}
					}
				}
			}

			ProgressStop ();

			ShowM ("Poprawa zakończona", "Księgowość", 0);
		}
	}
}

/*
 * Builds a tax declaration step by step for a script runtime, turns it into schema-qualified XML,
 * checks it against an XSD, stores it in a database table, signs it with a certificate, sends it
 * to a gateway and records the confirmation that comes back. All state lives in static fields, so
 * only one declaration is in progress at a time. A DeklPit8C or DeklPit11 call must come first,
 * optionally with an XSD path. Header, subject and position calls then fill the declaration
 * through reflection on field names. DeklSave returns the row id that the later signing, sending
 * and UPO calls use to reread rows. Signing needs a certificate opened first, sending needs the
 * signed column written by DeklPodpisz, and fetching the UPO needs the refid written by a send.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

using Eden.Src.AlgorRuntime;
using Eden.Src.Crypto;
using Eden.Src.Deklaracje;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;

namespace Eden.Src.AlgorEngine
{
	/// <summary>
	/// Members share the static fields below instead of passing a declaration object, so any two
	/// callers act on the same declaration.
	/// </summary>
	public static class DeklHelper
	{
		const string ValidationMessage = "Błąd walidacji deklaracji {0}";

		/// <summary>
		/// Set by Validate and by ValidateErrors; it holds the last message formatted with
		/// ValidationMessage, or is empty after a validation that found no error.
		/// </summary>
		static string validationErrorMEssage;
		/// <summary>
		/// The declaration being built; it is null until DeklPit8C or DeklPit11 runs, and nearly
		/// every other member dereferences it.
		/// </summary>
		static Deklaracja deklaracja;
		/// <summary>
		/// Result of the last DeklValiduj, which DeklBlad returns unchanged; it is null before any
		/// validation.
		/// </summary>
		static string errorMesage;
		/// <summary>
		/// Remembered by DeklXsd only when the file exists; Validate rereads this file rather than
		/// using the schema field.
		/// </summary>
		static string xsdFilePath;
		/// <summary>
		/// Chosen by either DeklCertOpen overload and used by Sign.
		/// </summary>
		static X509Certificate2 x509Certificate;
		/// <summary>
		/// Parsed from xsdFilePath; GetXml takes its target namespace and prefixes, so it must be
		/// loaded before any serialization.
		/// </summary>
		static XmlSchema schema;

		/// <summary>
		/// Both gateway clients are built once, at type initialization, from DeklaracjeSender's
		/// binding and address and are then shared by every call; the Test procedures use
		/// BramkaTest and the others use BramkaProd.
		/// </summary>
		static readonly Eden.BramkaTest.GateServicePortTypeClient BramkaTest = new Eden.BramkaTest.GateServicePortTypeClient(DeklaracjeSender.Binding(DeklaracjeSender.TestAddress), new EndpointAddress(DeklaracjeSender.TestAddress));
		static readonly Eden.BramkaProd.GateServicePortTypeClient BramkaProd = new Eden.BramkaProd.GateServicePortTypeClient(DeklaracjeSender.Binding(DeklaracjeSender.ProdAddress), new EndpointAddress(DeklaracjeSender.ProdAddress));

		#region Klasy deklaracji

		/// <summary>
		/// The runtime variable supplies the table name used in every query below and the prefix of
		/// the id sequence.
		/// </summary>
		static string TabelaDeklaracji(IAlgorRuntime runtime)
		{
			return (string)runtime.GetVariableValue("TabelaDeklaracji");
		}

		/// <summary>
		/// Loads the schema before choosing the class; if the file is missing, DeklXsd only shows
		/// an error, the class is still created and any earlier schema is kept.
		/// </summary>
		public static void DeklPit8C(IAlgorRuntime runtime, string xsdFile)
		{
			DeklXsd(xsdFile);
			DeklPit8C(runtime);
		}

		public static void DeklPit8C(IAlgorRuntime runtime)
		{
			// Replaces any declaration in progress, so values set on it earlier are lost.
			deklaracja = new DeklaracjaPit8C();
		}

		public static void DeklPit11(IAlgorRuntime runtime)
		{
			deklaracja = new DeklaracjaPit11();
		}

		public static void DeklPit11(IAlgorRuntime runtime, string xsdFile)
		{
			DeklXsd(xsdFile);
			DeklPit11(runtime);
		}

		/// <summary>
		/// A missing file shows an error and leaves both the path and the schema as they were; an
		/// existing file replaces them.
		/// </summary>
		public static void DeklXsd(string xsdFile)
		{
			if (!File.Exists(xsdFile))
			{
				Messages.ShowError(string.Format("Nie odnaleziono pliku schematu:\n{0}", xsdFile), "Komunikat", true);
				return;
			}
			xsdFilePath = xsdFile;
			ReadSchema();
		}

		static void ReadSchema()
		{
			using (FileStream fs = new FileStream(xsdFilePath, FileMode.Open, FileAccess.Read))
			{
				// Schema errors go to ValidateErrors, which stores the message instead of
				// throwing.
				schema = XmlSchema.Read(fs, ValidateErrors);
			}
		}

		#endregion

		#region Część ogólna deklaracji

		/// <summary>
		/// Year-based header: purpose first, then year and office code. Because DeklCel runs first,
		/// cel 1 removes attachments before the other fields are set.
		/// </summary>
		public static void DeklNaglowek(int cel, int rok, string kodUrzedu)
		{
			DeklCel(cel);
			DeklRok(rok);
			DeklKodUrzedu(kodUrzedu);
		}

		public static void DeklNaglowek(int cel, string okresOd, string okresDo, string kodUrzedu)
		{
			// Both dates are parsed with DateTime.Parse, which follows the current culture; text
			// that does not parse throws FormatException.
			DeklNaglowek(cel, DateTime.Parse(okresOd), DateTime.Parse(okresDo), kodUrzedu);
		}

		public static void DeklNaglowek(int cel, DateTime okresOd, DateTime okresDo, string kodUrzedu)
		{
			// Period-based header: the dates go into OkresOd and OkresDo instead of Rok.
			DeklCel(cel);
			DeklOkresOd(okresOd);
			DeklOkresDo(okresDo);
			DeklKodUrzedu(kodUrzedu);
		}

		public static void DeklOkresOd(DateTime okresOd)
		{
			// The date is wrapped with the position code P_4. The header's runtime type must
			// declare a public field OkresOd, or GetField returns null and SetValue throws.
			TLData tlData = new TLData("P_4", okresOd);
			deklaracja.Naglowek().GetType().GetField("OkresOd").SetValue(deklaracja.Naglowek(), tlData);
		}

		public static void DeklOkresDo(DateTime okresDo)
		{
			// Same as DeklOkresOd, but with code P_5 and field OkresDo.
			TLData tlData = new TLData("P_5", okresDo);
			deklaracja.Naglowek().GetType().GetField("OkresDo").SetValue(deklaracja.Naglowek(), tlData);
		}

		public static void DeklCel(int cel)
		{
			// The int is cast straight to Cel. For cel = 1 the attachments are removed right
			// after, so attachments added before this call are dropped.
			deklaracja.Naglowek().SetCel((Cel)cel);
			if (cel == 1)
			{
				DeklUsunZalaczniki();
			}
		}

		public static void DeklRok(int rok)
		{
			// Sets a boxed int, so the field Rok must accept an int value for SetValue to succeed.
			deklaracja.Naglowek().GetType().GetField("Rok").SetValue(deklaracja.Naglowek(), rok);
		}

		public static void DeklKodUrzedu(string kodUrzedu)
		{
			deklaracja.Naglowek().GetType().GetField("KodUrzedu").SetValue(deklaracja.Naglowek(), kodUrzedu);
		}

		#endregion

		#region Podmioty deklaracji

		public static void DeklPodmiotOsFiz(int numerPodmiotu, int typ, string pesel, string imiePierwsze, string nazwisko, string dataUrodzenia)
		{
			// Parses the birth date with DateTime.Parse under the current culture and delegates to
			// the DateTime overload.
			DeklPodmiotOsFiz(numerPodmiotu, typ, pesel, imiePierwsze, nazwisko, DateTime.Parse(dataUrodzenia));
		}

		public static void DeklPodmiotOsFiz(int numerPodmiotu, int typ, string pesel, string imiePierwsze, string nazwisko, DateTime dataUrodzenia)
		{
			// The subject number picks the field by name; for example, numerPodmiotu = 2 looks up
			// Podmiot2. An unknown number shows an error and leaves the declaration unchanged.
			FieldInfo fld = deklaracja.GetType().GetField($"Podmiot{numerPodmiotu}");
			if (fld == null)
			{
				Messages.ShowError("Niepoprawny numer podmiotu", "Komunikat", true);
				return;
			}
			// Each call builds a fresh subject, so any address set earlier for this number is
			// discarded and must be set again afterwards.
			PodmiotDowolny podmiotDowolny = GetPodmiotDowolny(typ);
			podmiotDowolny.OsobaFizyczna = new OsobaFizyczna(pesel, imiePierwsze, nazwisko, dataUrodzenia);
			fld.SetValue(deklaracja, podmiotDowolny);
		}

		/// <summary>
		/// A person with both a NIP and a PESEL given.
		/// </summary>
		public static void DeklPodmiotOsFiz(int numerPodmiotu, int typ, string nip, string imiePierwsze, string nazwisko, string dataUrodzenia, string pesel)
		{
			FieldInfo fld = deklaracja.GetType().GetField($"Podmiot{numerPodmiotu}");
			if (fld == null)
			{
				Messages.ShowError("Niepoprawny numer podmiotu", "Komunikat", true);
				return;
			}
			PodmiotDowolny podmiotDowolny = GetPodmiotDowolny(typ);
			// Unlike the other person overload, the properties are set one by one so that a NIP
			// can be stored beside the PESEL; the birth date is parsed with the current culture.
			podmiotDowolny.OsobaFizyczna = new OsobaFizyczna { NumerNip = nip, Pesel = pesel, ImiePierwsze = imiePierwsze, Nazwisko = nazwisko, DataUrodzenia = DateTime.Parse(dataUrodzenia) };
			fld.SetValue(deklaracja, podmiotDowolny);
		}

		public static void DeklPodmiotOsNiefiz(int numerPodmiotu, int typ, string numerNip, string pelnaNazwa, string regon)
		{
			FieldInfo fld = deklaracja.GetType().GetField($"Podmiot{numerPodmiotu}");
			if (fld == null)
			{
				Messages.ShowError("Niepoprawny numer podmiotu", "Komunikat", true);
				return;
			}
			PodmiotDowolny podmiotDowolny = GetPodmiotDowolny(typ);
			// Same number lookup and fresh subject as for a person, but with NIP, full name and
			// REGON.
			podmiotDowolny.OsobaNiefizyczna = new OsobaNiefizyczna(numerNip, pelnaNazwa, regon);
			fld.SetValue(deklaracja, podmiotDowolny);
		}

		private static PodmiotDowolny GetPodmiotDowolny(int typ)
		{
			// typ 1 and 2 create the taxpayer subclass, with roles Podatnik and Malzonek. Any
			// other value, for example 3 or 0, creates the base class with role Platnik.
			PodmiotDowolny podmiotDowolny = typ == 1 || typ == 2 ? new PodmiotDowolnyPodatnik() : new PodmiotDowolny();
			switch (typ)
			{
				case 1:
					podmiotDowolny.Rola = Rola.Podatnik;
					break;
				case 2:
					podmiotDowolny.Rola = Rola.Malzonek;
					break;
				default:
					podmiotDowolny.Rola = Rola.Platnik;
					break;
			}
			return podmiotDowolny;
		}

		public static void DeklPodmiotAdresPolski(int numerPodmiotu, string wojewodztwo, string powiat, string gmina,
			string ulica, string nrDomu, string nrLokalu, string miejscowosc, string kodPocztowy, string poczta)
		{
			FieldInfo fld = deklaracja.GetType().GetField($"Podmiot{numerPodmiotu}");
			if (fld == null)
			{
				Messages.ShowError("Niepoprawny numer podmiotu", "Komunikat", true);
				return;
			}
			// Address calls must follow a subject call for the same number: a subject not yet set
			// reads back as null, and the assignment below then throws NullReferenceException.
			PodmiotDowolny podmiotDowolny = (PodmiotDowolny)fld.GetValue(deklaracja);
			// The declaration class must expose a public method named GetPodmiot{n}Type, for
			// example GetPodmiot1Type; its result decides which address property is filled.
			PodmiotType podmiotType = (PodmiotType)deklaracja.GetType().GetMethod($"GetPodmiot{numerPodmiotu}Type").Invoke(deklaracja, null);
			AdresPolski adresPolski = new AdresPolski(wojewodztwo, powiat, gmina, ulica, nrDomu, nrLokalu, miejscowosc, kodPocztowy, poczta);
			// PodmiotDowolny fills the residence-or-seat address and OsobaFizyczna fills the
			// residence address; any other PodmiotType sets nothing.
			switch (podmiotType)
			{
				case PodmiotType.PodmiotDowolny:
					// AdresZagr is set to null so that only the Polish address remains.
					podmiotDowolny.AdresZamieszkaniaSiedziby = new AdresZamieszkaniaSiedziby { AdresPol = adresPolski, AdresZagr = null };
					break;
				case PodmiotType.OsobaFizyczna:
					podmiotDowolny.AdresZamieszkania = new AdresZamieszkaniaSiedziby { AdresPol = adresPolski, AdresZagr = null };
					break;
			}
		}

		public static void DeklPodmiotAdresZagraniczny(int numerPodmiotu, string kodKraju, string kodPocztowy,
			string miejscowosc, string ulica, string nrDomu, string nrLokalu)
		{
			FieldInfo fld = deklaracja.GetType().GetField($"Podmiot{numerPodmiotu}");
			if (fld == null)
			{
				Messages.ShowError("Niepoprawny numer podmiotu", "Komunikat", true);
				return;
			}
			PodmiotDowolny podmiotDowolny = (PodmiotDowolny)fld.GetValue(deklaracja);
			PodmiotType podmiotType = (PodmiotType)deklaracja.GetType().GetMethod($"GetPodmiot{numerPodmiotu}Type").Invoke(deklaracja, null);
			AdresZagraniczny adresZagraniczny = new AdresZagraniczny(kodKraju, kodPocztowy, miejscowosc, ulica, nrDomu, nrLokalu);
			switch (podmiotType)
			{
				case PodmiotType.PodmiotDowolny:
					podmiotDowolny.AdresZamieszkaniaSiedziby = new AdresZamieszkaniaSiedziby { AdresZagr = adresZagraniczny };
					// The Polish part is cleared so that only the foreign address remains for this
					// subject.
					podmiotDowolny.AdresZamieszkaniaSiedziby.AdresPol = null;
					break;
				case PodmiotType.OsobaFizyczna:
					podmiotDowolny.AdresZamieszkania = new AdresZamieszkaniaSiedziby { AdresZagr = adresZagraniczny, AdresPol = null };
					break;
			}
		}

		#endregion

		#region Pozycje szczegółowe

		public static void DeklPozSzcz(string pozycja, string wartosc)
		{
			// Each overload passes its value boxed to SetPozycja, where the field's type decides
			// how the value is stored.
			SetPozycja(pozycja, wartosc);
		}

		public static void DeklPozSzcz(string pozycja, decimal wartosc)
		{
			SetPozycja(pozycja, wartosc);
		}

		public static void DeklPozSzcz(string pozycja, int wartosc)
		{
			SetPozycja(pozycja, wartosc);
		}

		private static void SetPozycja(string pozycja, object wartosc)
		{
			// The detail positions object is created lazily on first use and then read back
			// through the same field.
			FieldInfo fld = deklaracja.GetType().GetField("PozycjeSzczegolowe");
			object pozycjeSzczegolowe = fld.GetValue(deklaracja);
			if (pozycjeSzczegolowe == null)
			{
				deklaracja.CreatePozycjeSzczegolowe();
				pozycjeSzczegolowe = fld.GetValue(deklaracja);
			}
			// pozycja must be the exact public field name on the positions object; an unknown name
			// gives null, and the next line throws.
			fld = pozycjeSzczegolowe.GetType().GetField(pozycja);
			// int fields accept int and decimal values. A decimal is cut toward zero, so 12.7
			// becomes 12 and -12.7 becomes -12, and one outside the int range throws
			// OverflowException. A string for an int field matches neither test and leaves the
			// field as it was.
			if (fld.FieldType == typeof(int))
			{
				if (wartosc is decimal)
				{
					fld.SetValue(pozycjeSzczegolowe, (int)(decimal)wartosc);
				}
				if (wartosc is int)
				{
					fld.SetValue(pozycjeSzczegolowe, (int)wartosc);
				}
			}
			else
			{
				// Other fields take the value as it is, so its runtime type must be assignable to
				// the field type.
				fld.SetValue(pozycjeSzczegolowe, wartosc);
			}
		}

		#endregion

		#region Walidacja, podpis, obsługa bramki

		public static string DeklBlad()
		{
			// Returns the raw message of the last DeklValiduj, before its characters were
			// replaced; it is empty when none has run.
			return errorMesage ?? string.Empty;
		}

		public static string DeklValiduj()
		{
			// Validates freshly serialized XML against the file at xsdFilePath; the stored message
			// keeps the original text.
			errorMesage = Validate(GetXml(), xsdFilePath);
			// Hyphens, apostrophes, slashes and colons become spaces only in the returned copy.
			return errorMesage.Replace("-", " ").Replace("'", " ").Replace("/", " ").Replace(":", " ");
		}

		public static long DeklSave(IAlgorRuntime runtime)
		{
			string xml = GetXml();
			// The id comes from the PostgreSQL sequence named after the table; for example, table
			// dekl uses dekl_id_seq. Taking the id first lets the same value be inserted and
			// returned.
			long id = (long)DbFactory.GetCommand($"SELECT nextval('{TabelaDeklaracji(runtime)}_id_seq')").ExecuteScalar();
			IDbCommand cmdInsert = DbFactory.GetCommand($"INSERT INTO {TabelaDeklaracji(runtime)} (id, deklaracja, typ) VALUES (:id, :deklaracja, :typ)");
			cmdInsert.Parameters.Add(DbFactory.GetDataParameter("id", id));
			// The XML goes through Cryptograph.EncodeByte64 before storage, and DeklAsString reads
			// it back with DecodeByte64.
			cmdInsert.Parameters.Add(DbFactory.GetDataParameter("deklaracja", Cryptograph.EncodeByte64(xml)));
			// The full class name is stored so the row records which declaration type produced it.
			cmdInsert.Parameters.Add(DbFactory.GetDataParameter("typ", deklaracja.GetType().FullName));
			cmdInsert.ExecuteNonQuery();

			return id;
		}

		public static void DeklSave(long id, IAlgorRuntime runtime)
		{
			string xml = GetXml();
			// Overwrites the XML and type of an existing row; an id with no row changes nothing.
			IDbCommand cmdInsert = DbFactory.GetCommand($"UPDATE {TabelaDeklaracji(runtime)} SET deklaracja=:deklaracja, typ=:typ WHERE id=:id");
			cmdInsert.Parameters.Add(DbFactory.GetDataParameter("id", id));
			cmdInsert.Parameters.Add(DbFactory.GetDataParameter("deklaracja", Cryptograph.EncodeByte64(xml)));
			cmdInsert.Parameters.Add(DbFactory.GetDataParameter("typ", deklaracja.GetType().FullName));
			cmdInsert.ExecuteNonQuery();
		}

		private static string GetXml()
		{
			// The serializer's default namespace is the schema's target namespace, so DeklXsd must
			// have loaded a schema; otherwise schema is null here.
			XmlSerializer serializer = new XmlSerializer(deklaracja.GetType(), schema.TargetNamespace);
			using (MemoryStream ms = new MemoryStream())
			{
				// Maps the empty prefix to the target namespace and adds the schema's own prefix
				// declarations; Union drops duplicate pairs, so no mapping is listed twice.
				IEnumerable<XmlQualifiedName> qualifiedNames = new[] { new XmlQualifiedName(string.Empty, schema.TargetNamespace) }
					.Union(schema.Namespaces.ToArray());
				serializer.Serialize(ms, deklaracja, new XmlSerializerNamespaces(qualifiedNames.ToArray()));
				// Rewinds the stream so the reader starts at the beginning of what was just
				// written.
				ms.Position = 0;
				using (TextReader tr = new StreamReader(ms))
				{
					return tr.ReadToEnd();
				}
			}
		}

		public static void DeklShow(long id, IAlgorRuntime runtime)
		{
			Messages.ShowMessage(DeklAsString(id, runtime));
		}

		public static string DeklWrite(long id, string nrKontr, IAlgorRuntime runtime)
		{
			// Writes the stored XML through TxtHelper and saves it, passing C:\, the name PIT_
			// followed by nrKontr, and a txt filter; the returned empty string carries no result.
			TxtHelper.TxtOpen(0);
			TxtHelper.TxtWrite(DeklAsString(id, runtime));
			TxtHelper.TxtSaveD(0, @"C:\", "PIT_" + nrKontr, "txt", "Pliki tekstowe (*.txt)|*.txt", 4);
			return string.Empty;
		}

		public static string DeklAsString(long id, IAlgorRuntime runtime)
		{
			string result = string.Empty;

			// Gives the decoded XML of the row, or an empty string when no row has this id.
			using (IDataReader dataReader = DbFactory.GetCommand($"SELECT deklaracja FROM {TabelaDeklaracji(runtime)} WHERE id={id}").ExecuteReader())
			if (dataReader.Read())
			{
				result = Cryptograph.DecodeByte64(dataReader.GetString(0));
			}

			return result;
		}

		public static string DeklSignedAsString(long id, IAlgorRuntime runtime)
		{
			string result = string.Empty;

			// Reads the signed column written by DeklPodpisz; the result is empty when the id has
			// no row.
			using (IDataReader dataReader = DbFactory.GetCommand($"SELECT dekl_signed FROM {TabelaDeklaracji(runtime)} WHERE id={id}").ExecuteReader())
			if (dataReader.Read())
			{
				result = Cryptograph.DecodeByte64(dataReader.GetString(0));
			}

			return result;
		}

		public static void DeklPozSzczNew()
		{
			deklaracja.CreatePozycjeSzczegolowe();
		}

		/// <summary>The signer's certificate as DeklaracjeSender takes it; 1 when none is chosen.</summary>
		public static int DeklCertOpen()
		{
			// The selection replaces any certificate opened earlier, and 0 means one was chosen.
			x509Certificate = DeklaracjeHelper.SelectSignerCertificate();
			return x509Certificate == null ? 1 : 0;
		}

		// Integer: DeklCertOpen(String: Plik_certyfikatu.p12; String: Hasło)
		public static int DeklCertOpen(string certificateFileName, string password)
		{
			try
			{
				// The file is opened with the given password. A wrong password or an unreadable
				// file raises CryptographicException, which is reported as 2.
				x509Certificate = new X509Certificate2(certificateFileName, password);
			}
			catch (CryptographicException)
			{
				return 2; // nie można otworzyć certyfikatu z użyciem podanego hasła
			}

			// The certificate stays stored even when 3 is returned, but signing needs its private
			// key.
			if (!x509Certificate.HasPrivateKey)
			{
				return 3; // certyfikat nie zawiera klucza prywatnego
			}

			return 0;
		}

		// Procedura: DeklCertClose;
		public static void DeklCertClose()
		{
		}

		// Procedura: DeklPodpisz(Integer: Id_deklaracji);
		public static void DeklPodpisz(long id, IAlgorRuntime runtime)
		{
			// Signs the XML stored by DeklSave, not the declaration in memory, so the declaration
			// must be saved first and a certificate must be open.
			string xml = DeklAsString(id, runtime);
			string signedXml = Sign(xml);

			// The signed result goes into dekl_signed beside the unsigned XML, which stays
			// unchanged.
			IDbCommand cmdUpdate = DbFactory.GetCommand($"UPDATE {TabelaDeklaracji(runtime)} SET dekl_signed=:dekl_signed WHERE id=:id");
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("id", id));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("dekl_signed", Cryptograph.EncodeByte64(signedXml)));
			cmdUpdate.ExecuteNonQuery();
		}

		// Procedura: DeklSend(Integer: Id_deklaracji);
		public static void DeklSend(long id, IAlgorRuntime runtime)
		{
			string signedXml = DeklSignedAsString(id, runtime);

			// The value read back is passed to Convert.FromBase64String, so it must be Base64 text
			// such as Sign returns; the resulting CMS bytes are what the gateway receives.
			Eden.BramkaProd.sendDocument sendDocumentRequest = new Eden.BramkaProd.sendDocument { document = Convert.FromBase64String(signedXml) };
			// The returned refId, status and description are saved to the row, so DeklGetUpo can
			// later ask for the confirmation.
			Eden.BramkaProd.sendDocumentResponse response = DeklaracjeSender.Call(() => BramkaProd.sendDocument(sendDocumentRequest));

			IDbCommand cmdUpdate = DbFactory.GetCommand($"UPDATE {TabelaDeklaracji(runtime)} SET refid=:refid, status=:status, status_opis=:status_opis WHERE id=:id");
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("id", id));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("refid", response.refId));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("status", response.status));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("status_opis", response.statusOpis));
			cmdUpdate.ExecuteNonQuery();
		}

		// Procedura: DeklSendTest(Integer: Id_deklaracji);
		public static void DeklSendTest(long id, IAlgorRuntime runtime)
		{
			// Same flow as DeklSend, but against the test gateway.
			string signedXml = DeklSignedAsString(id, runtime);
			Eden.BramkaTest.sendDocument sendDocumentRequest = new Eden.BramkaTest.sendDocument { document = Convert.FromBase64String(signedXml) };
			Eden.BramkaTest.sendDocumentResponse response = DeklaracjeSender.Call(() => BramkaTest.sendDocument(sendDocumentRequest));

			IDbCommand cmdUpdate = DbFactory.GetCommand($"UPDATE {TabelaDeklaracji(runtime)} SET refid=:refid, status=:status, status_opis=:status_opis WHERE id=:id");
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("id", id));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("refid", response.refId));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("status", response.status));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("status_opis", response.statusOpis));
			cmdUpdate.ExecuteNonQuery();
		}

		// Procedura: DeklGetUpo(Integer: Id_deklaracji);
		public static void DeklGetUpo(long id, IAlgorRuntime runtime)
		{
			// A missing row gives null, which becomes an empty refId; a database NULL arrives as
			// DBNull, which the as cast turns into null.
			string refId = (DbFactory.GetCommand($"SELECT refid FROM {TabelaDeklaracji(runtime)} WHERE id={id}").ExecuteScalar() ?? string.Empty) as string;

			Eden.BramkaProd.requestUPO requestUpoRequest = new Eden.BramkaProd.requestUPO { refId = refId };
			Eden.BramkaProd.requestUPOResponse response = DeklaracjeSender.Call(() => BramkaProd.requestUPO(requestUpoRequest));

			// Status and description are saved for every response, before the code checks whether
			// a confirmation came back.
			IDbCommand cmdUpdate = DbFactory.GetCommand($"UPDATE {TabelaDeklaracji(runtime)} SET status=:status, status_opis=:status_opis WHERE id=:id");
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("id", id));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("status", response.status));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("status_opis", response.statusOpis));
			cmdUpdate.ExecuteNonQuery();

			// Only status 200 leads to UPO parsing; any other status leaves just the status
			// columns updated.
			if (response.status == 200)
			{
				int start = response.upo.IndexOf("<Potwierdzenie", StringComparison.Ordinal);
				int end = response.upo.IndexOf("</Potwierdzenie>", StringComparison.Ordinal);
				// Cuts the Potwierdzenie element out as text. The extra 16 is the length of the
				// closing tag, so the tag is included: start 40 and end 400 give 376 characters,
				// ending at index 415.
				string responseUpo = response.upo.Substring(start, end - start + 16);

				ProcessUpo(id, responseUpo, runtime);
			}
		}

		// Procedura: DeklGetUpoTest(Integer: Id_deklaracji);
		public static void DeklGetUpoTest(long id, IAlgorRuntime runtime)
		{
			string refId = (DbFactory.GetCommand($"SELECT refid FROM {TabelaDeklaracji(runtime)} WHERE id={id}").ExecuteScalar() ?? string.Empty) as string;

			Eden.BramkaTest.requestUPO requestUpoRequest = new Eden.BramkaTest.requestUPO { refId = refId };
			Eden.BramkaTest.requestUPOResponse response = DeklaracjeSender.Call(() => BramkaTest.requestUPO(requestUpoRequest));

			IDbCommand cmdUpdate = DbFactory.GetCommand($"UPDATE {TabelaDeklaracji(runtime)} SET status=:status, status_opis=:status_opis WHERE id=:id");
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("id", id));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("status", response.status));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("status_opis", response.statusOpis));
			cmdUpdate.ExecuteNonQuery();

			if (response.status == 200)
			{
				// The test path parses the whole UPO as XML instead, with DTDs prohibited and no
				// resolver, and then takes the first Potwierdzenie element.
				XDocument document = XDocument.Load(XmlReader.Create(new StringReader(response.upo), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
				// Descendants matches only elements with no namespace, and First throws
				// InvalidOperationException when none exists.
				XElement upo = document.Descendants("Potwierdzenie").First();

				ProcessUpo(id, upo.ToString(), runtime);
			}
		}

		// Procedura: ProcessUpo(Integer: Deklaracja_id, String: Xml);
		private static void ProcessUpo(long id, string upoXml, IAlgorRuntime runtime)
		{
			XmlReader xmlReader = XmlReader.Create(new MemoryStream(Encoding.UTF8.GetBytes(upoXml)));
			XmlSerializer serializer = new XmlSerializer(typeof(Upo));
			// The confirmation text must match the XML mapping of Upo, or Deserialize throws
			// InvalidOperationException.
			Upo upo = (Upo)serializer.Deserialize(xmlReader);

			// Each confirmation field goes into its own column, and the UPO text itself is stored
			// encoded in the upo column.
			IDbCommand cmdUpdate = DbFactory.GetCommand($@"UPDATE {TabelaDeklaracji(runtime)} SET
										nazwa_podmiotu_przyjmujacego=:nazwa_podmiotu_przyjmujacego,
										numer_referencyjny=:numer_referencyjny,
										skrot_dokumentu=:skrot_dokumentu,
										skrot_zlozonej_struktury=:skrot_zlozonej_struktury,
										nazwa_struktury_logicznej=:nazwa_struktury_logicznej,
										data_wplyniecia=:data_wplyniecia,
										stempel_czasu=:stempel_czasu,
										nip=:nip,
										nip2=:nip2,
										przyjeto=:przyjeto,
										upo=:upo
										WHERE id=:id");
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("id", id));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("nazwa_podmiotu_przyjmujacego", upo.NazwaPodmiotuPrzyjmujacego));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("numer_referencyjny", upo.NumerReferencyjny));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("skrot_dokumentu", upo.SkrotDokumentu));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("skrot_zlozonej_struktury", upo.SkrotZlozonejStruktury));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("nazwa_struktury_logicznej", upo.NazwaStrukturyLogicznej));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("data_wplyniecia", upo.DataWplyniecia));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("stempel_czasu", upo.StempelCzasu));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("nip", upo.Nip));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("nip2", upo.Nip2));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("przyjeto", upo.Przyjeto));
			cmdUpdate.Parameters.Add(DbFactory.GetDataParameter("upo", Cryptograph.EncodeByte64(upoXml)));
			cmdUpdate.ExecuteNonQuery();
		}

		// Funkcja: Sign(String: XML dokumentu);
		private static string Sign(string xml)
		{
			// Passing false for detached embeds the XML bytes in the signed message instead of
			// signing them separately.
			SignedCms signedCms = new SignedCms(new ContentInfo(Encoding.UTF8.GetBytes(xml)), false);
			// The signer is identified by the issuer and serial number of x509Certificate, which
			// DeklCertOpen must have set.
			CmsSigner cmsSigner = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, x509Certificate);
			// Passing false for silent lets the system prompt the user, for example for a key PIN,
			// while the signature is computed.
			signedCms.ComputeSignature(cmsSigner, false);
			x509Certificate = cmsSigner.Certificate;
			// The whole encoded PKCS#7 message is returned as Base64, which DeklSend later turns
			// back into bytes.
			return Convert.ToBase64String(signedCms.Encode());
		}

		// Procedura: ShowUpoTest(String: Referencyjny);
		public static void ShowUpoTest(string refid)
		{
			Eden.BramkaTest.requestUPO requestUpoRequest = new Eden.BramkaTest.requestUPO { refId = refid };
			// Only shows the test gateway's status, description and raw UPO; nothing is stored.
			Eden.BramkaTest.requestUPOResponse response = DeklaracjeSender.Call(() => BramkaTest.requestUPO(requestUpoRequest));

			Messages.ShowMessage($"{response.status} ---> {response.statusOpis}\n\n{response.upo}");
		}

		// Procedura: ShowUpo(String: Referencyjny);
		public static void ShowUpo(string refid)
		{
			Eden.BramkaProd.requestUPO requestUpoRequest = new Eden.BramkaProd.requestUPO { refId = refid };
			// Same display, for the production gateway.
			Eden.BramkaProd.requestUPOResponse response = DeklaracjeSender.Call(() => BramkaProd.requestUPO(requestUpoRequest));

			Messages.ShowMessage($"{response.status} ---> {response.statusOpis}\n\n{response.upo}");
		}

		#endregion

		#region Załączniki

		// Procedura: DeklZalOrdZu(String: Powod);
		public static void DeklZalOrdZu(string powod)
		{
			// Delegates to the declaration in progress, so a declaration class must be chosen
			// first.
			deklaracja.DeklZalOrdZu(powod);
		}

		// Procedura: DeklUsunZalaczniki;
		public static void DeklUsunZalaczniki()
		{
			// DeklCel also calls this for cel 1.
			deklaracja.UsunZalaczniki();
		}

		#endregion

		/// <summary>
		/// Walidacja deklaracji
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="xsdFile"></param>
		/// <returns></returns>
		public static string Validate(string xml, string xsdFile)
		{
			// A new schema set is built on every call from xsdFile, independent of the cached
			// schema field.
			XmlSchemaSet schemas = new XmlSchemaSet();

			try
			{
				using (FileStream fs = new FileStream(xsdFile, FileMode.Open, FileAccess.Read))
				{
					// The message is cleared first, so only errors found by this call are reported.
					validationErrorMEssage = string.Empty;
					// Schema load errors are passed to ValidateErrors and stored rather than
					// thrown.
					XmlSchema schema = XmlSchema.Read(fs, ValidateErrors);
					schemas.Add(schema);

					XmlReaderSettings settings = new XmlReaderSettings();
					settings.Schemas = schemas;
					// No validation event handler is set, so the first validation error throws
					// XmlSchemaValidationException, which derives from XmlSchemaException, and
					// reading stops at that error.
					settings.ValidationType = ValidationType.Schema;

					XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.UTF8.GetBytes(xml)), settings);
					while (reader.Read()) ; // sprawdzenie xml
				}
			}
			catch (XmlException ex)
			{
				// Malformed XML is reported here.
				validationErrorMEssage = string.Format(ValidationMessage, ex.Message);
			}
			catch (XmlSchemaException ex)
			{
				validationErrorMEssage = string.Format(ValidationMessage, ex.Message);
			}
			catch (Exception ex)
			{
				// Any other failure, such as a missing schema file, is reported in the same
				// format.
				validationErrorMEssage = string.Format(ValidationMessage, ex.Message);
			}

			// An empty result means the XML passed; otherwise this is the last stored message.
			return validationErrorMEssage;
		}

		/// <summary>
		/// Obsługa błędów schematu
		/// </summary>
		public static void ValidateErrors(object sender, ValidationEventArgs args)
		{
			// Each error overwrites the one before, so only the latest message is kept.
			validationErrorMEssage = string.Format(ValidationMessage, args.Message);
		}
	}
}

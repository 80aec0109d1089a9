/*
 * Sends signed declarations stored in e_deklaracje to a test or production SOAP gateway and later
 * fetches and stores the official receipt (UPO) for them. A send reads the signed document, posts
 * it and saves the returned refid, status and description, also marking which gateway was used. A
 * later GetUpo call reads that refid back, asks the same gateway for the receipt and saves the new
 * status. On status 200 it hands the receipt to ProcessUpo, which pulls out the confirmation
 * element and writes its fields into the same row. Every gateway request goes through Call, and
 * the two clients are static and shared by all callers.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Eden.Src.Deklaracje;
using Eden.Src.Gui.Controls;
using Eden.Src.Sql;

// ReSharper disable StringLiteralTypo

namespace Eden.Src.AlgorEngine
{
    public class DeklaracjeSender : IDeklaracjeSender
    {
        /// <summary>
        /// Holds TLS 1.0 and 1.2 together. It is assigned to ServicePointManager.SecurityProtocol
        /// before each request, and that setting is process-wide, so it also affects other HTTP
        /// traffic in the application.
        /// </summary>
        private const SecurityProtocolType SecurityProtocolType = System.Net.SecurityProtocolType.Tls |
                                                                  System.Net.SecurityProtocolType.Tls12;

        //prod: https://bramka.e-deklaracje.mf.gov.pl/uslugi/dokumenty/

        //test: https://test-bramka.edeklaracje.gov.pl/

        internal static readonly string TestAddress = Address(Program.EdenConfig?.EDeklaracjeTestUri, "https://test-bramka.edeklaracje.gov.pl/uslugi/dokumenty/");
        /// <summary>
        /// When EdenConfig is null or has no value set, the null-conditional yields null and
        /// Address falls back to the built-in gateway address.
        /// </summary>
        internal static readonly string ProdAddress = Address(Program.EdenConfig?.EDeklaracjeProdUri, "https://bramka.e-deklaracje.mf.gov.pl/uslugi/dokumenty/");

        /// <summary>
        /// Static initializers run in textual order, so TestAddress and ProdAddress are already set
        /// here. Moving these clients above the address fields would pass null to Binding and make
        /// the type initializer throw.
        /// </summary>
        private static readonly Eden.BramkaTest.GateServicePortTypeClient BramkaTest = new Eden.BramkaTest.GateServicePortTypeClient(
            Binding(TestAddress),
            new EndpointAddress(TestAddress)
        );
        private static readonly Eden.BramkaProd.GateServicePortTypeClient BramkaProd = new Eden.BramkaProd.GateServicePortTypeClient(
            Binding(ProdAddress),
            new EndpointAddress(ProdAddress)
        );

        /// <summary>The gateway's address set in eden.cfg, else the ministry's own.</summary>
        internal static string Address(string setting, string own) => string.IsNullOrEmpty(setting) ? own : setting;

        /// <summary>
        /// A gateway call made with no synchronization context: under Mono the client's request, made on
        /// the UI thread, now and then waits for a completion posted to that thread and times out.
        /// </summary>
        internal static T Call<T>(Func<T> call)
        {
            // Saves the caller's context so the finally block can put it back even when the
            // request throws.
            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return call();
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>Transport security on an https address; a plain http one (a local stand-in) goes without.</summary>
        internal static BasicHttpBinding Binding(string address) => new BasicHttpBinding(
            address.StartsWith("https:", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);


        /// <summary>
        /// The only instance, because the constructor is private. It is exposed through the
        /// interface so callers are not tied to this class.
        /// </summary>
        public static IDeklaracjeSender Instance { get; } = new DeklaracjeSender();
        private DeklaracjeSender()
        {
        }

        /// <summary>
        /// Posts the document to the test gateway and records the result on row id. No receipt is
        /// fetched here; TestGetUpo does that later using the stored refid.
        /// </summary>
        public void TestSend(MyControlPanel panel, long id)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType;
            // Both helpers receive the panel before GetSignedXmlAsBytes runs, because its progress
            // message is reported through DeklaracjeHelper.MyControlPanel.
            DeklaracjeHelper.MyControlPanel = panel;
            BackgroundOperationProgressHelper.MyControlPanel = panel;
            var signedXml = GetSignedXmlAsBytes(id);
            // With no signed document, nothing is sent and the row is left unchanged.
            if (signedXml == null || signedXml.Length == 0) return;
            var sendDocument = new Eden.BramkaTest.sendDocument
            {
                document = signedXml
            };
            var response = Call(() => BramkaTest.sendDocument(sendDocument));
            // serwer_prod=false records that the stored refid belongs to the test gateway.
            using (var cmd = DbFactory.GetCommand(
                       "UPDATE e_deklaracje SET refid=:refid, status=:status, status_opis=:status_opis,serwer_prod=false WHERE id=:id"
                   ))
            {
                DbFactory.AddDataParameter(cmd, "refid", response.refId);
                DbFactory.AddDataParameter(cmd, "status", response.status);
                DbFactory.AddDataParameter(cmd, "status_opis", response.statusOpis);
                DbFactory.AddDataParameter(cmd, "id", id);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Asks the test gateway for the receipt of the document that TestSend recorded on row id.
        /// </summary>
        public void TestGetUpo(long id)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType;
            string refId;
            using (var refIdCmd = DbFactory.GetCommand("SELECT refid FROM e_deklaracje WHERE id = :id"))
            {
                DbFactory.AddDataParameter(refIdCmd, "id", id);
                // A NULL refid comes back as DBNull, and DBNull.ToString() gives an empty string,
                // so the check below returns without any request.
                refId = refIdCmd.ExecuteScalar().ToString();
            }
            if (string.IsNullOrEmpty(refId)) return;
            var upoRequest = new Eden.BramkaTest.requestUPO
            {
                refId = refId
            };
            var response = Call(() => BramkaTest.requestUPO(upoRequest));
            // The status is stored whatever its value, so a reply that is not final still replaces
            // the status saved at send time.
            using (var cmd =
                   DbFactory.GetCommand(
                       "UPDATE e_deklaracje SET status=:status, status_opis=:status_opis WHERE id=:id"))
            {
                DbFactory.AddDataParameter(cmd, "status", response.status);
                DbFactory.AddDataParameter(cmd, "status_opis", response.statusOpis);
                DbFactory.AddDataParameter(cmd, "id", id);
                cmd.ExecuteNonQuery();
            }

            // Only a 200 reply carries a receipt to parse. With any other status, only status and
            // status_opis change.
            if (response.status == 200) ProcessUpo(id, response.upo);
        }

        /// <summary>
        /// Same flow as TestSend, but against the production client, and it marks the row with
        /// serwer_prod=true.
        /// </summary>
        public void ProdSend(MyControlPanel panel, long id)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType;
            DeklaracjeHelper.MyControlPanel = panel;
            BackgroundOperationProgressHelper.MyControlPanel = panel; 
			var signedXml = GetSignedXmlAsBytes(id);
            if (signedXml == null || signedXml.Length == 0) return;
            var sendDocument = new Eden.BramkaProd.sendDocument
            {
                document = signedXml
            };
            var response = Call(() => BramkaProd.sendDocument(sendDocument));

            using (var cmd = DbFactory.GetCommand(
                       "UPDATE e_deklaracje SET refid=:refid, status=:status, status_opis=:status_opis,serwer_prod=true WHERE id=:id"
                   ))
            {
                DbFactory.AddDataParameter(cmd, "refid", response.refId);
                DbFactory.AddDataParameter(cmd, "status", response.status);
                DbFactory.AddDataParameter(cmd, "status_opis", response.statusOpis);
                DbFactory.AddDataParameter(cmd, "id", id);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Same flow as TestGetUpo, but against the production client.
        /// </summary>
        public void ProdGetUpo(long id)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType;
            string refId;
            using (var refIdCmd = DbFactory.GetCommand("SELECT refid FROM e_deklaracje WHERE id = :id"))
            {
                DbFactory.AddDataParameter(refIdCmd, "id", id);
                refId = refIdCmd.ExecuteScalar().ToString();
            }
            if (string.IsNullOrEmpty(refId)) return;
            var upoRequest = new Eden.BramkaProd.requestUPO
            {
                refId = refId
            };
            var response = Call(() => BramkaProd.requestUPO(upoRequest));
            using (var cmd =
                   DbFactory.GetCommand(
                       "UPDATE e_deklaracje SET status=:status, status_opis=:status_opis WHERE id=:id"))
            {
                DbFactory.AddDataParameter(cmd, "status", response.status);
                DbFactory.AddDataParameter(cmd, "status_opis", response.statusOpis);
                DbFactory.AddDataParameter(cmd, "id", id);
                cmd.ExecuteNonQuery();
            }

            if (response.status == 200) ProcessUpo(id, response.upo);
        }

        /// <summary>
        /// Takes the whole receipt response as XML text and writes its confirmation fields into row
        /// id.
        /// </summary>
        public static void ProcessUpo(long id, string upoResponse)
        {
            using (var textReader = new StringReader(upoResponse))
            {
                var xDocument = XDocument.Load(textReader);
                // Takes the first Potwierdzenie element anywhere in the response. If there is
                // none, First throws and this method writes nothing. The element is turned back
                // into text so the serializer reads it as a standalone document root.
                var xmlData = xDocument.Descendants("Potwierdzenie").First().ToString();
                using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlData)))
                using (var reader = XmlReader.Create(stream))
                {
                    var serializer = new XmlSerializer(typeof(Upo));
                    var upoResult = (Upo)serializer.Deserialize(reader);

                    using (var cmd = DbFactory.GetCommand(@"UPDATE e_deklaracje SET
										upo_nazwa_podmiotu_przyjmujacego=:nazwa_podmiotu_przyjmujacego,
										upo_numer_referencyjny=:numer_referencyjny,
										upo_skrot_dokumentu=:skrot_dokumentu,
										upo_skrot_zlozonej_struktury=:skrot_zlozonej_struktury,
										upo_nazwa_struktury_logicznej=:nazwa_struktury_logicznej,
										data_wplyniecia=:data_wplyniecia,
										upo_stempel_czasu=:stempel_czasu,
										upo_nip=:nip,
										upo_pesel=:pesel,
										upo_numer_identyfikacyjny=:numer_identyfikacyjny,
										upo_nip2=:nip2,
										upo_pesel2=:pesel2,
										przyjeto=:przyjeto,
										upo_kod_urzedu=:kod_urzedu,
										upo_kod_formularza=:kod_formularza,
										upo=:upo,
										upo_full=:upo_full
										WHERE id=:id"
                    ))
                    {
                        DbFactory.AddDataParameter(cmd, "id", id);
                        DbFactory.AddDataParameter(cmd, "nazwa_podmiotu_przyjmujacego",
                            upoResult.NazwaPodmiotuPrzyjmujacego);
                        DbFactory.AddDataParameter(cmd, "numer_referencyjny", upoResult.NumerReferencyjny);
                        DbFactory.AddDataParameter(cmd, "skrot_dokumentu", upoResult.SkrotDokumentu);
                        DbFactory.AddDataParameter(cmd, "skrot_zlozonej_struktury", upoResult.SkrotZlozonejStruktury);
                        DbFactory.AddDataParameter(cmd, "nazwa_struktury_logicznej",
                            upoResult.NazwaStrukturyLogicznej);
                        DbFactory.AddDataParameter(cmd, "data_wplyniecia", upoResult.DataWplyniecia);
                        DbFactory.AddDataParameter(cmd, "stempel_czasu", upoResult.StempelCzasu);
                        // These identity fields go through the local helper, so an empty value is
                        // stored as NULL. The other fields are passed to DbFactory as they are.
                        AddDataParameter(cmd, "nip", upoResult.Nip);
                        AddDataParameter(cmd, "pesel", upoResult.Pesel);
                        AddDataParameter(cmd, "numer_identyfikacyjny", upoResult.NumerIdentyfikacyjny);
                        AddDataParameter(cmd, "nip2", upoResult.Nip2);
                        AddDataParameter(cmd, "pesel2", upoResult.Pesel2);
                        DbFactory.AddDataParameter(cmd, "przyjeto", upoResult.Przyjeto);
                        DbFactory.AddDataParameter(cmd, "kod_urzedu", upoResult.KodUrzedu);
                        DbFactory.AddDataParameter(cmd, "kod_formularza", upoResult.KodFormularza);
                        // Stores both the extracted confirmation element and the full response
                        // text as received.
                        DbFactory.AddDataParameter(cmd, "upo", xmlData);
                        DbFactory.AddDataParameter(cmd, "upo_full", upoResponse);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Maps null or empty text to a database NULL. For example, "" is stored as DBNull.Value,
        /// while "123" is stored unchanged.
        /// </summary>
        private static void AddDataParameter(IDbCommand dbCommand, string name, string value)
        {
            if (string.IsNullOrEmpty(value))
                DbFactory.AddDataParameter(dbCommand, name, DBNull.Value);
            else
                DbFactory.AddDataParameter(dbCommand, name, value);
        }

        /// <summary>
        /// Prefers the compressed large object referenced by deklaracja_signed_oid. When that
        /// column is NULL or empty, it reads the plain deklaracja_signed text instead.
        /// </summary>
        private static byte[] GetSignedXmlAsBytes(long id)
        {
            string oidRaw;
            using (var oidCmd = DbFactory.GetCommand("SELECT deklaracja_signed_oid FROM e_deklaracje WHERE id = :id"))
            {
                DbFactory.AddDataParameter(oidCmd, "id", id);
                // As with refid, DBNull turns into an empty string here and leads to the
                // text-column branch.
                oidRaw = oidCmd.ExecuteScalar().ToString();
            }
            if (!string.IsNullOrEmpty(oidRaw))
                using (var memoryStream = new MemoryStream())
                {
                    // The oid is parsed as unsigned and passed as int with its bits kept, so a
                    // stored value that is not numeric throws here instead of falling back to the text column.
                    using (var inputStream = DeklaracjeHelper.CopyFromLargeObject(unchecked((int)uint.Parse(oidRaw))))
                    {
                        // leaveOpen is true, so inputStream is closed by its own using block
                        // rather than by the DeflateStream. DeflateStream expects raw deflate data
                        // with no gzip or zlib header.
                        using (Stream stream =
                               new DeflateStream(inputStream, CompressionMode.Decompress, true))
                        {
                            // Resets the progress bar to 0 with a message on the panel set by the
                            // caller.
                            ProgressBarHelper.ProgressSet(DeklaracjeHelper.MyControlPanel, 0, "Dekompresuję dane");
                            // DoEvents lets the UI repaint the message before the blocking
                            // decompression copy runs.
                            Application.DoEvents();
                            Cursor.Current = Cursors.WaitCursor;
                            stream.CopyTo(memoryStream);
                            // Returns from inside the using blocks, so all three streams are
                            // disposed after the array is built.
                            return memoryStream.ToArray();
                        }
                    }
                }

            using (var xmlCmd = DbFactory.GetCommand("SELECT deklaracja_signed FROM e_deklaracje WHERE id = :id"))
            {
                DbFactory.AddDataParameter(xmlCmd, "id", id);
                var xml = xmlCmd.ExecuteScalar().ToString();
                // An empty text column yields an empty array, and both send methods then return
                // without contacting the gateway.
                return Encoding.UTF8.GetBytes(xml);
            }
        }
    }
}

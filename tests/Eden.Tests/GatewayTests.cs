/*
 * Drives the shipped declaration panels (E_DEKLARACJE, PA09A, PA09B) to sign e-declarations,
 * PIT-11s, JPK files and financial statements and send them to a local Gateway.exe process. Each
 * test inserts its rows, opens a panel on them, and calls ChooseCertificate to put a certificate
 * into DeklaracjeHelper's private static field, which then serves every later signing in the
 * process until the next call. WithGateway starts the gateway on a fresh data folder, runs the
 * test body, and always closes the panel, kills the process and deletes the folder. The tests then
 * check three things: the bytes the gateway saved under data/refid match the database's copy
 * (inflated where it is deflated); the request lines it printed match the expected sequence; and
 * the stored status and UPO fields match digests computed here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Eden.Src.Utils;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// E-declarations, PIT-11, JPK and financial statements sent by their scripts to the gateway stand-in
    /// (bin/Gateway.exe, stubs/Gateway) at the addresses the shipped eden.cfg names.
    /// </summary>
    [Collection("Eden")]
    public class GatewayTests
    {
        /// <summary>
        /// Directory of the running test executable; Gateway.exe is looked up there.
        /// </summary>
        private static readonly string Bin = LocalAppPathProvider.GetExecutableDirectory();

        /// <summary>The stand-in serving from a new data folder; its request lines gathered.</summary>
        private static Process StartGateway(out string data, List<string> requests)
        {
            // Format "N" gives 32 hex digits without hyphens, so every run gets its own folder
            // name; it is passed to the gateway as its only argument, and received documents end
            // up under data/refid.
            data = Path.Combine(Path.GetTempPath(), "edengateway-" + Guid.NewGuid().ToString("N"));
            // The path and the folder are quoted so a temp path with spaces stays one argument;
            // standard output is redirected because readiness and every request are reported as
            // lines there.
            var process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "Gateway.exe") + "\" \"" + data + "\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true,
            });
            // Output callbacks run on another thread while the test reads the list, so each add
            // locks the list itself.
            process.OutputDataReceived += (s, e) => { lock (requests) requests.Add(e.Data); };
            process.BeginOutputReadLine();
            // Polls every 50 ms for at most 10 seconds until the "listening" line appears; all the
            // work is in the loop header.
            for (var waited = DateTime.Now; !requests.Contains("listening") && DateTime.Now - waited < TimeSpan.FromSeconds(10); Thread.Sleep(50))
            {
            }
            // Checked again after the wait, so a gateway that never got ready is killed and fails
            // the test with the lines it did print, not with a later connection error.
            if (!requests.Contains("listening"))
            {
                process.Kill();
                throw new InvalidOperationException("The gateway stand-in did not start: " + string.Join(" | ", requests));
            }
            return process;
        }

        /// <summary>
        /// A self-signed signing certificate with its private key (openssl, a PKCS#12 file Mono reads), handed in
        /// as the one chosen in the certificate picker, which Mono lacks (X509Certificate2UI); without one, the
        /// user's personal store (as every account has one) holds no signing certificate to choose.
        /// </summary>
        private static X509Certificate2 ChooseCertificate(bool one = true)
        {
            // Stays null when one is false, and the null is written into the helper's field below,
            // so signing finds no certificate.
            X509Certificate2 certificate = null;
            using (var store = new X509Store())
            {
                store.Open(OpenFlags.ReadWrite);
                // The default store is the current user's personal store; it must hold nothing, so
                // the only certificate signing can use is the one set into the field below.
                Assert.Empty(store.Certificates);
            }
            if (one)
            {
                // Per-call folder that openssl writes k.pem, c.pem and c.pfx into; it is deleted
                // once the PKCS#12 bytes are loaded.
                var dir = Path.Combine(Path.GetTempPath(), "edenpodpis" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                Func<string, bool> openssl = args =>
                {
                    // Standard error is redirected and drained to the end before WaitForExit, so a
                    // full pipe cannot stall the child; success means exit code 0.
                    using (var p = Process.Start(new ProcessStartInfo("openssl", args) { UseShellExecute = false, RedirectStandardError = true, WorkingDirectory = dir }))
                    {
                        p.StandardError.ReadToEnd();
                        p.WaitForExit();
                        return p.ExitCode == 0;
                    }
                };
                // Self-signed RSA 2048 certificate valid for 30 days, with an unencrypted key
                // (-nodes) and key usage digitalSignature and nonRepudiation.
                Assert.True(openssl("req -x509 -newkey rsa:2048 -nodes -keyout k.pem -out c.pem -days 30 -subj \"/CN=Paweł Płacowy\" -addext keyUsage=digitalSignature,nonRepudiation"));
                // Bundles key and certificate into a password-protected PKCS#12 using the
                // SHA1/3DES algorithms and SHA-1 MAC, the form the summary says Mono reads.
                Assert.True(openssl("pkcs12 -export -inkey k.pem -in c.pem -out c.pfx -passout pass:eden -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1"));
                // Exportable lets the private key loaded from the PKCS#12 be exported again.
                certificate = new X509Certificate2(File.ReadAllBytes(Path.Combine(dir, "c.pfx")), "eden", X509KeyStorageFlags.Exportable);
                Directory.Delete(dir, true);
            }
            // Reflection writes the non-public static field "certificate"; the instance argument
            // is null because the field is static, and the value persists for later tests until
            // the next call.
            typeof(Eden.Src.AlgorEngine.DeklaracjeHelper).GetField("certificate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, certificate);
            return certificate;
        }

        /// <summary>
        /// All dialog texts captured so far, joined for the asserts and their failure messages.
        /// </summary>
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Base64 SHA-1, the form the UPO digest columns are compared in.
        /// </summary>
        private static string Sha1(byte[] bytes) => Convert.ToBase64String(SHA1.Create().ComputeHash(bytes));

        /// <summary>An e-declaration of the form named type (its XSD given) on the E_DEKLARACJE panel, saved, valid and, when asked, signed.</summary>
        private static long Declaration(string type, string xsd, string xml, bool signed)
        {
            EdenHost.Connect();
            // Each call adds a type row, then a conf row that holds the XSD text (null in the
            // PIT-11 tests) under the file name type + ".xsd".
            var typ = EdenHost.Scalar("INSERT INTO e_deklaracje_typ (nazwa) VALUES (:n) RETURNING id", "n", type);
            var conf = EdenHost.Scalar("INSERT INTO e_deklaracje_conf (id_e_deklaracje_typ, xsd_file, xsd) VALUES (:t, :x, :n) RETURNING id", "t", typ, "x", xsd, "n", type + ".xsd");
            // Marked saved and valid; signed is as the caller asks, so the JPK and
            // financial-statement tests pass true and send without a sign click.
            return Convert.ToInt64(EdenHost.Scalar("INSERT INTO e_deklaracje (id_e_deklaracje_conf, deklaracja, xml_save, xml_valid, xml_signed) VALUES (:c, :d, true, true, :s) RETURNING id",
                "c", conf, "d", xml, "s", signed));
        }

        private static Eden.Src.Gui.Controls.MyControlPanel DeclarationsPanel(string login, long id)
        {
            // Opens the shipped panel under the given login and selects the row with that id, so
            // the toolbar actions work on it.
            var panel = P1PanelTests.OpenShipped(login, "E_DEKLARACJE");
            EdenPanels.SelectRow(panel, "id", id);
            return panel;
        }

        /// <summary>The test run against a started stand-in (its data folder, its request lines); then the stand-in stopped and the panel closed.</summary>
        private static void WithGateway(Eden.Src.Gui.Controls.MyControlPanel panel, Action<string, List<string>> test)
        {
            var requests = new List<string>();
            string data = null;
            // Declared outside the try so the finally can clean up; gateway stays null if
            // StartGateway throws, and the ?. then skips Kill because StartGateway already killed
            // it.
            Process gateway = null;
            try
            {
                gateway = StartGateway(out data, requests);
                test(data, requests);
            }
            finally
            {
                // The panel is disposed here even when the body fails, so the bodies passed in
                // never dispose it themselves.
                panel.MyForm.Dispose();
                gateway?.Kill();
                // Removes the gateway's folder recursively, with every document and request file
                // it stored.
                if (data != null) Directory.Delete(data, true);
            }
        }

        [Fact]
        public void AnEDeclarationSignedIsSentToTheGatewayAndTheUpoItBuiltIsStored()
        {
            const string declaration = "<Deklaracja xmlns=\"urn:pit\"><Naglowek><KodFormularza kodSystemowy=\"PIT-11 (29)\">PIT-11</KodFormularza><KodUrzedu>2601</KodUrzedu></Naglowek>" +
                "<Podmiot1><NIP>5260250274</NIP></Podmiot1><Kwota>1234.50</Kwota></Deklaracja>";
            var doc = Declaration("PIT-11", null, declaration, false);
            var panel = DeclarationsPanel("edengwed1", doc);
            ChooseCertificate();
            WithGateway(panel, (data, requests) =>
            {
                EdenPanels.Click(panel, "TBEDEKPODPISZ");
                // The signed copy lives in the large object that deklaracja_signed_oid points at;
                // lo_get returns it as bytea in deflate form, and Inflate gives the bytes expected
                // to reach the gateway.
                var signed = Inflate((byte[])EdenHost.Scalar("SELECT lo_get(deklaracja_signed_oid) FROM e_deklaracje WHERE id = :id", "id", doc));
                // Cleared so the signing's own messages do not count toward the send's asserts.
                EdenHost.Dialogs.Clear();

                EdenPanels.Click(panel, "TBEDEKTESTWYSLIJ");

                Assert.True(Dialogs().Contains("XML wysłany na serwer testowy"), Dialogs());
                Assert.Contains("POST /test/uslugi/dokumenty/ 200", requests);
                var refid = (string)EdenHost.Scalar("SELECT refid FROM e_deklaracje WHERE id = :id", "id", doc);
                // The gateway kept the signed document as sent; its signature held, so it is being processed.
                Assert.Equal(signed, File.ReadAllBytes(Path.Combine(data, refid, "document")));
                // concat_ws joins with ';' and prints booleans as t/f, so the trailing "f" is
                // serwer_prod false, matching the test server used by TBEDEKTESTWYSLIJ.
                Assert.Equal("301;Dokument w trakcie przetwarzania;f", EdenHost.Scalar("SELECT concat_ws(';', status, status_opis, serwer_prod) FROM e_deklaracje WHERE id = :id", "id", doc));

                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBEDEKTESTUPO");

                Assert.True(Dialogs().Contains("UPO pobrane z serwera testowego"), Dialogs() + " / " + string.Join(" | ", requests));
                // The UPO names what the gateway received: the reference, the document's digest, the declaration's form, office and NIP.
                Assert.Equal("200;" + refid + ";t;5260250274;2601;PIT-11;PIT-11 (29);" + Sha1(signed) + ";" + Sha1(Encoding.UTF8.GetBytes(declaration)), EdenHost.Scalar(
                    "SELECT concat_ws(';', status, upo_numer_referencyjny, przyjeto, upo_nip, upo_kod_urzedu, upo_kod_formularza, upo_nazwa_struktury_logicznej, upo_skrot_dokumentu, upo_skrot_zlozonej_struktury) FROM e_deklaracje WHERE id = :id", "id", doc));
                Assert.StartsWith("<Potwierdzenie>", (string)EdenHost.Scalar("SELECT upo FROM e_deklaracje WHERE id = :id", "id", doc));
            });
        }

        [Fact]
        public void AnEDeclarationSignedIntoALargeObjectPastTheSignedIntRangeIsSent()
        {
            const string declaration = "<Deklaracja xmlns=\"urn:pit\"><Naglowek><KodFormularza kodSystemowy=\"PIT-11 (29)\">PIT-11</KodFormularza><KodUrzedu>2601</KodUrzedu></Naglowek>" +
                "<Podmiot1><NIP>5260250274</NIP></Podmiot1><Kwota>1234.50</Kwota></Deklaracja>";
            var doc = Declaration("PIT-11", null, declaration, false);
            var panel = DeclarationsPanel("edengwed2", doc);
            ChooseCertificate();
            WithGateway(panel, (data, requests) =>
            {
                EdenPanels.Click(panel, "TBEDEKPODPISZ");
                // The database hands out large object ids as unsigned: the signed copy under an id above 2147483647.
                EdenHost.Execute("UPDATE e_deklaracje SET deklaracja_signed_oid = lo_from_bytea(3000000000, lo_get(deklaracja_signed_oid)) WHERE id = :id", "id", doc);
                var signed = Inflate((byte[])EdenHost.Scalar("SELECT lo_get(deklaracja_signed_oid) FROM e_deklaracje WHERE id = :id", "id", doc));
                EdenHost.Dialogs.Clear();

                EdenPanels.Click(panel, "TBEDEKTESTWYSLIJ");

                Assert.True(Dialogs().Contains("XML wysłany na serwer testowy"), Dialogs());
                var refid = (string)EdenHost.Scalar("SELECT refid FROM e_deklaracje WHERE id = :id", "id", doc);
                // The gateway's copy must still equal the content read back through the high oid.
                Assert.Equal(signed, File.ReadAllBytes(Path.Combine(data, refid, "document")));
            });
        }

        [Fact]
        public void ASignedEDeclarationNamesItsCertificateBySha256AndKeepsNoByteOrderMarkInside()
        {
            var doc = Declaration("PIT-11", null, "<Deklaracja xmlns=\"urn:pit\"><Kwota>1.00</Kwota></Deklaracja>", false);
            var panel = DeclarationsPanel("edengwed2", doc);
            var certificate = ChooseCertificate();
            try
            {
                EdenPanels.Click(panel, "TBEDEKPODPISZ");
                var signed = Inflate((byte[])EdenHost.Scalar("SELECT lo_get(deklaracja_signed_oid) FROM e_deklaracje WHERE id = :id", "id", doc));

                var text = Encoding.UTF8.GetString(signed);
                // Searches for U+FEFF only from the first '<' on, so a byte order mark before the
                // markup passes and one anywhere inside the XML fails.
                Assert.Equal(-1, text.IndexOf('\uFEFF', text.IndexOf('<')));
                // Exactly one XAdES CertDigest element (1.3.2 namespace) must exist; Single throws
                // on none or several.
                var digest = System.Xml.Linq.XDocument.Parse(text.Substring(text.IndexOf('<'))).Descendants(System.Xml.Linq.XName.Get("CertDigest", "http://uri.etsi.org/01903/v1.3.2#")).Single();
                // Its DigestValue must be the base64 SHA-256 of the certificate's DER bytes
                // (RawData).
                Assert.Equal(Convert.ToBase64String(SHA256.Create().ComputeHash(certificate.RawData)),
                    digest.Element(System.Xml.Linq.XName.Get("DigestValue", "http://www.w3.org/2000/09/xmldsig#")).Value);
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        private static byte[] Inflate(byte[] stored)
        {
            using (var output = new MemoryStream())
            {
                // DeflateStream reads raw deflate data with no zlib or gzip header; disposing it
                // also disposes the input MemoryStream.
                using (var inflate = new DeflateStream(new MemoryStream(stored), CompressionMode.Decompress))
                {
                    inflate.CopyTo(output);
                }
                return output.ToArray();
            }
        }

        [Fact]
        public void APit11IsSignedWithTheChosenCertificateSentAndItsUpoFetchedAndWithoutOneNothingIsSigned()
        {
            EdenHost.Connect();
            const string pit = "<Deklaracja xmlns=\"http://crd.gov.pl/wzor/2017/11/13/4694/\" xmlns:etd=\"http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/\">" +
                "<Naglowek><KodFormularza kodSystemowy=\"PIT-11 (23)\" wersjaSchemy=\"1-0E\">PIT-11</KodFormularza><Rok>2017</Rok><KodUrzedu>1471</KodUrzedu></Naglowek>" +
                "<Podmiot1 rola=\"Płatnik\"><etd:OsobaNiefizyczna><etd:NIP>5260250274</etd:NIP><etd:PelnaNazwa>Firma Testowa</etd:PelnaNazwa></etd:OsobaNiefizyczna></Podmiot1>" +
                "<Podmiot2 rola=\"Podatnik\"><etd:OsobaFizyczna><etd:PESEL>90010112345</etd:PESEL><etd:ImiePierwsze>Łucja</etd:ImiePierwsze><etd:Nazwisko>Kowalska</etd:Nazwisko></etd:OsobaFizyczna></Podmiot2></Deklaracja>";
            // The declaration column holds base64 of the UTF-8 XML; the row starts saved and
            // unsigned (podpis false).
            var id = EdenHost.Scalar("INSERT INTO pl_pit11_2010 (rok, kod_deklaracji, save, podpis, deklaracja) VALUES (2017, 'PIT1117', true, false, :d) RETURNING id",
                "d", Convert.ToBase64String(Encoding.UTF8.GetBytes(pit)));
            var panel = Pit11Panel();
            WithGateway(panel, (data, requests) =>
            {

                // No certificate chosen: the signing is refused and nothing is signed.
                ChooseCertificate(false);
                EdenHost.Dialogs.Clear();
                // "Yes" and "OK" answer, in order, the prompts the sign action shows.
                EdenPanels.Click(panel, "TBPA09APODPISZPIT11", "Yes", "OK");
                Assert.True(Dialogs().Contains("Nie ma certyfikatu") && !Dialogs().Contains("Podpisanie deklaracji jest zakończone."), Dialogs());
                // podpis stays false after the refused attempt.
                Assert.Equal(false, EdenHost.Scalar("SELECT podpis FROM pl_pit11_2010 WHERE id = :id", "id", id));

                var certificate = ChooseCertificate();
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBPA09APODPISZPIT11", "Yes", "OK");

                Assert.True(Dialogs().Contains("Podpisanie deklaracji jest zakończone."), Dialogs());
                Assert.Equal(true, EdenHost.Scalar("SELECT podpis FROM pl_pit11_2010 WHERE id = :id", "id", id));
                // The declaration in a CMS message signed by the chosen certificate, kept in base64 twice over.
                var cms = Convert.FromBase64String(Encoding.UTF8.GetString(Convert.FromBase64String((string)EdenHost.Scalar("SELECT dekl_signed FROM pl_pit11_2010 WHERE id = :id", "id", id))));
                var signedCms = new SignedCms();
                signedCms.Decode(cms);
                // true means only the signature is verified, not the chain, which a self-signed
                // certificate could not pass.
                signedCms.CheckSignature(true);
                Assert.Equal(pit, Encoding.UTF8.GetString(signedCms.ContentInfo.Content));
                // The signer must be the certificate chosen above, compared by thumbprint.
                Assert.Equal(certificate.Thumbprint, signedCms.SignerInfos[0].Certificate.Thumbprint);

                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBPA09AWYSLIJPIT11TEST", "Yes", "OK");

                Assert.True(Dialogs().Contains("Wysłanie deklaracji na serwer testowy zostało zakończone."), Dialogs());
                Assert.Contains("POST /test/uslugi/dokumenty/ 200", requests);
                var refid = (string)EdenHost.Scalar("SELECT refid FROM pl_pit11_2010 WHERE id = :id", "id", id);
                // The gateway received the raw CMS bytes, not either base64 layer.
                Assert.Equal(cms, File.ReadAllBytes(Path.Combine(data, refid, "document")));
                Assert.Equal(301, EdenHost.Scalar("SELECT status FROM pl_pit11_2010 WHERE id = :id", "id", id));

                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBPA09APOBPIT11TEST", "Yes", "OK");

                Assert.True(Dialogs().Contains("Pobranie urzędowego protokołu odbioru z serwera testowego zostało zakończone."), Dialogs() + " / " + string.Join(" | ", requests));
                // The UPO carries the payer's NIP, the form's system code and the SHA-1 of the CMS
                // bytes sent.
                Assert.Equal("200;" + refid + ";t;5260250274;PIT-11 (23);" + Sha1(cms), EdenHost.Scalar(
                    "SELECT concat_ws(';', status, numer_referencyjny, przyjeto, nip, nazwa_struktury_logicznej, skrot_dokumentu) FROM pl_pit11_2010 WHERE id = :id", "id", id));
                // The upo column is base64; the taxpayer's PESEL from Podmiot2 must appear in it
                // as PESEL2.
                Assert.Contains("<PESEL2>90010112345</PESEL2>", Encoding.UTF8.GetString(Convert.FromBase64String((string)EdenHost.Scalar("SELECT upo FROM pl_pit11_2010 WHERE id = :id", "id", id))));
            });
        }

        [Fact]
        public void APit11Of2011IsSignedWithTheChosenCertificateAndMarkedSigned()
        {
            EdenHost.Connect();
            var id = EdenHost.Scalar("INSERT INTO pl_pit11_2013 (rok, kod_deklaracji, save, podpis, deklaracja) VALUES (2011, 'PIT1120', true, false, :d) RETURNING id",
                "d", Convert.ToBase64String(Encoding.UTF8.GetBytes("<Deklaracja xmlns=\"urn:pit\"><Rok>2011</Rok></Deklaracja>")));
            var panel = P1PanelTests.OpenShipped("edengwpit2011", "PA09B");
            try
            {
                // The certificate is set before the row is selected and the sign action clicked.
                ChooseCertificate();
                EdenPanels.SelectRow(panel, "id", id);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBPA09BPODPISZPIT112011", "Yes", "OK");

                Assert.True(Dialogs().Contains("Podpisanie deklaracji jest zakończone."), Dialogs());
                Assert.Equal(true, EdenHost.Scalar("SELECT podpis FROM pl_pit11_2013 WHERE id = :id", "id", id));
            }
            finally
            {
                panel.MyForm.Dispose();
                // The inserted row is deleted even when the asserts fail.
                EdenHost.Execute("DELETE FROM pl_pit11_2013 WHERE id = :id", "id", id);
            }
        }

        /// <summary>The shipped PIT-11 (2010 on) panel PA09A over pl_pit11_2010, the year typed on its tool strip (PA09A_rok) 2017.</summary>
        private static Eden.Src.Gui.Controls.MyControlPanel Pit11Panel()
        {
            var panel = P1PanelTests.OpenShipped("edengwpit1", "PA09A");
            // Every tool-strip item named PA09A_rok is set to 2017, the rok of the row the PIT-11
            // test inserts.
            foreach (var item in panel.ToolStrips.SelectMany(t => t.Items.Cast<System.Windows.Forms.ToolStripItem>()).Where(i => i.Name == "PA09A_rok"))
            {
                item.Text = "2017";
            }
            return panel;
        }

        [Fact]
        public void AJpkFileIsSentInSignedEncryptedPartsAndItsStatusAndUpoRead()
        {
            // The schema fixes kodSystemowy "JPK_VAT (3)" and wersjaSchemy "1-1", the values the
            // JPK document below carries.
            const string xsd = "<xsd:schema xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:tns=\"http://jpk.mf.gov.pl/wzor/2017/11/13/1113/\" " +
                "targetNamespace=\"http://jpk.mf.gov.pl/wzor/2017/11/13/1113/\" elementFormDefault=\"qualified\"><xsd:complexType name=\"TNaglowek\"><xsd:sequence>" +
                "<xsd:element name=\"KodFormularza\"><xsd:complexType><xsd:simpleContent><xsd:extension base=\"xsd:string\">" +
                "<xsd:attribute name=\"kodSystemowy\" type=\"xsd:string\" fixed=\"JPK_VAT (3)\"/><xsd:attribute name=\"wersjaSchemy\" type=\"xsd:string\" fixed=\"1-1\"/>" +
                "</xsd:extension></xsd:simpleContent></xsd:complexType></xsd:element></xsd:sequence></xsd:complexType><xsd:element name=\"JPK\"/></xsd:schema>";
            const string jpk = "<JPK xmlns=\"http://jpk.mf.gov.pl/wzor/2017/11/13/1113/\"><Naglowek><KodFormularza kodSystemowy=\"JPK_VAT (3)\" wersjaSchemy=\"1-1\">JPK_VAT</KodFormularza></Naglowek></JPK>";
            // Inserted already signed, so the send runs without a sign click.
            var doc = Declaration("JPK_VAT", xsd, jpk, true);
            var panel = DeclarationsPanel("edengwjpk1", doc);
            ChooseCertificate();
            WithGateway(panel, (data, requests) =>
            {
                EdenHost.Dialogs.Clear();

                EdenPanels.Click(panel, "TBEDEKTESTWYSLIJ");

                Assert.True(Dialogs().Contains("XML wysłany na serwer testowy"), Dialogs() + " / " + string.Join(" | ", requests));
                var refid = (string)EdenHost.Scalar("SELECT refid FROM e_deklaracje WHERE id = :id", "id", doc);
                // The signed init, one encrypted part uploaded as declared, the finish, the status read.
                Assert.Equal(new[] { "POST /test/api/Storage/InitUploadSigned 200", "PUT 201", "POST /test/api/Storage/FinishUpload 200", "GET /test/api/Storage/Status/" + refid + " 200" },
                    requests.Skip(1).Select(r => r.StartsWith("PUT /blob/" + refid + "/") ? "PUT " + r.Split(' ').Last() : r));
                // A single part, index 0, named after the declaration's id.
                var part = Path.Combine(data, refid, "JPK_VAT_" + doc + ".xml.zip.0.encrypted");
                Assert.True(File.Exists(part), string.Join(", ", Directory.GetFiles(Path.Combine(data, refid))));
                // The status read right after the upload is 200, not the 301 seen with
                // e-declarations.
                Assert.Equal("200;Przetwarzanie dokumentu zakończone poprawnie, pobierz UPO;f", EdenHost.Scalar("SELECT concat_ws(';', status, status_opis, serwer_prod) FROM e_deklaracje WHERE id = :id", "id", doc));

                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBEDEKTESTUPO");

                Assert.True(Dialogs().Contains("UPO pobrane z serwera testowego"), Dialogs());
                // The UPO names the document the signed init declared: its file, SHA-256 and form.
                var sha256 = Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(jpk)).ToArray()));
                // No status column here: reference number, accepted flag, form code, file name and
                // digest.
                Assert.Equal(refid + ";t;JPK_VAT (3);JPK_VAT_" + doc + ".xml;" + sha256, EdenHost.Scalar(
                    "SELECT concat_ws(';', upo_numer_referencyjny, przyjeto, upo_kod_formularza, upo_nazwa_struktury_logicznej, upo_skrot_dokumentu) FROM e_deklaracje WHERE id = :id", "id", doc));
            });
        }

        [Fact]
        public void AFinancialStatementIsSignedEncryptedUploadedAndItsStatusStored()
        {
            const string xsd = "<xsd:schema xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:tns=\"urn:sf\" xmlns:dtsf=\"urn:dtsf\" xmlns:jin=\"urn:jin\" targetNamespace=\"urn:sf\">" +
                "<xsd:element name=\"JednostkaInna\"/></xsd:schema>";
            const string statement = "<JednostkaInna xmlns=\"urn:sf\" xmlns:dtsf=\"urn:dtsf\" xmlns:jin=\"urn:jin\"><Naglowek>" +
                "<jin:KodSprawozdania kodSystemowy=\"SFJINZ (1)\" wersjaSchemy=\"1-0\">SprFinJednostkaInnaWZlotych</jin:KodSprawozdania><jin:WariantSprawozdania>1</jin:WariantSprawozdania>" +
                "<dtsf:DataSporzadzenia>2026-03-31</dtsf:DataSporzadzenia></Naglowek><WprowadzenieDoSprawozdaniaFinansowego><P_1><P_1A><dtsf:NazwaFirmy>Firma Testowa</dtsf:NazwaFirmy></P_1A>" +
                "<P_1D><dtsf:NIP>5260250274</dtsf:NIP></P_1D></P_1><P_3><dtsf:DataOd>2025-01-01</dtsf:DataOd><dtsf:DataDo>2025-12-31</dtsf:DataDo></P_3></WprowadzenieDoSprawozdaniaFinansowego></JednostkaInna>";
            var doc = Declaration("SF_JINNE", xsd, statement, true);
            var panel = DeclarationsPanel("edengwsf1", doc);
            ChooseCertificate();
            WithGateway(panel, (data, requests) =>
            {
                EdenHost.Dialogs.Clear();

                EdenPanels.Click(panel, "TBEDEKTESTWYSLIJ");

                Assert.True(Dialogs().Contains("XML wysłany na serwer testowy"), Dialogs() + " / " + string.Join(" | ", requests));
                var refid = (string)EdenHost.Scalar("SELECT refid FROM e_deklaracje WHERE id = :id", "id", doc);
                // The same four-step shape as the JPK upload, on the financial-statement
                // endpoints.
                Assert.Equal(new[] { "POST /test/dmz/api/espr/init 200", "PUT 201", "POST /test/dmz/api/espr/finish 200", "GET /test/dmz/api/espr/status/" + refid + " 200" },
                    requests.Skip(1).Select(r => r.StartsWith("PUT /blob/" + refid + "/") ? "PUT " + r.Split(' ').Last() : r));
                // The encrypted package the gateway kept is the one Eden declared in its signed init request; Eden's own copy is removed.
                var package = "SF_JINNE_" + doc + ".xml.zip.aes";
                var init = new System.Xml.XmlDocument();
                // InitRequest.xml is the init request the gateway saved next to the package.
                init.Load(Path.Combine(data, refid, "InitRequest.xml"));
                // local-name() steps ignore namespaces; the HashSHA under
                // PackageSignature/FileSignatureList/FileSignature must equal the base64 SHA-256
                // of the .aes package the gateway stored.
                Assert.Equal(init.SelectSingleNode("//*[local-name()='PackageSignature']/*[local-name()='FileSignatureList']/*[local-name()='FileSignature']//*[local-name()='HashSHA']").InnerText,
                    Convert.ToBase64String(SHA256.Create().ComputeHash(File.ReadAllBytes(Path.Combine(data, refid, package)))));
                // BuildFileName gives Eden's own local path for the package; the file must be gone
                // after sending.
                Assert.False(File.Exists(Eden.Src.AlgorEngine.DeklaracjeHelper.BuildFileName(package)));
                // Status 200 with its description, still against the test server (serwer_prod f).
                Assert.Equal("200;Sprawozdanie przyjęte;f", EdenHost.Scalar("SELECT concat_ws(';', status, status_opis, serwer_prod) FROM e_deklaracje WHERE id = :id", "id", doc));
            });
        }
    }
}

/*
 * Runs the jobs that call outside services against a local Services.exe process. Each test writes
 * the data files it needs into a fresh temp folder and starts the process under mono on that
 * folder, waiting until it prints "listening". It then connects to the database, inserts the rows
 * the job needs, opens a panel on them and runs the job by name. Every stdout line of the process
 * goes into a shared request list, which the assertions read along with the dialogs Eden showed
 * and the rows the job wrote. Each test kills the process in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Eden.Src.Utils;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The jobs that call outside services, against the services stand-in (bin/Services.exe,
    /// stubs/Services) at the addresses the shipped eden.cfg gives: VAT status, GUS register and PEF
    /// e-invoices. No panel of theirs ships yet, so each script runs on a panel the test opens (P1PanelTests.OpenPanel).
    /// </summary>
    [Collection("Eden")]
    public class ServicesTests
    {
        /// <summary>
        /// Services.exe is started from this directory.
        /// </summary>
        private static readonly string Bin = LocalAppPathProvider.GetExecutableDirectory();

        /// <summary>A data folder holding the given files, and the stand-in serving from it; its request lines gathered.</summary>
        internal static Process StartStandIn(List<string> requests, params string[] files)
        {
            // A new GUID in the folder name means each call gets its own folder, so two processes
            // never serve each other's files.
            var data = Path.Combine(Path.GetTempPath(), "edenservices-" + Guid.NewGuid());
            Directory.CreateDirectory(data);
            // Files come as name/content pairs: files[0] is a name and files[1] its text, and so
            // on. A trailing name with no content is skipped, because the loop stops once i + 1
            // reaches the length. For example ("vat.txt", Vat) writes the single file vat.txt.
            for (var i = 0; i + 1 < files.Length; i += 2)
            {
                File.WriteAllText(Path.Combine(data, files[i]), files[i + 1]);
            }
            // Mono runs the process with two quoted arguments, the executable path and the data
            // folder. Redirecting stdout so its lines can be read requires UseShellExecute to be
            // off.
            var process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "Services.exe") + "\" \"" + data + "\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true,
            });
            // Output lines arrive on a pool thread, so each add locks the list. When the stream
            // closes, e.Data is null, so a null entry can end the list.
            process.OutputDataReceived += (s, e) => { lock (requests) requests.Add(e.Data); };
            // Starts the asynchronous reads that feed the handler above; without it no line, not
            // even "listening", would reach the list.
            process.BeginOutputReadLine();
            // The loop body is empty: the condition does the waiting, and Thread.Sleep(50) runs as
            // the step, so it polls every 50 ms for at most 10 seconds.
            for (var waited = DateTime.Now; !requests.Contains("listening") && DateTime.Now - waited < TimeSpan.FromSeconds(10); Thread.Sleep(50))
            {
            }
            // If no "listening" line came in time, the process is killed and the error carries
            // every line it did print, so the cause of a failed start shows.
            if (!requests.Contains("listening"))
            {
                process.Kill();
                throw new InvalidOperationException("The services stand-in did not start: " + string.Join(" | ", requests));
            }
            return process;
        }

        /// <summary>
        /// The VAT data file holds one NIP and a one-letter status per line. The first test uses a
        /// listed NIP, and the second test uses one the file lacks.
        /// </summary>
        private const string Vat = "5260250995 C\n7740001454 Z\n";

        [Fact]
        public void Bks01cpdShowsTheContractorsVatStatusReadFromTheTaxPortalsPages()
        {
            var requests = new List<string>();
            var standIn = StartStandIn(requests, "vat.txt", Vat);
            try
            {
                EdenHost.Connect();
                // The NIP matches the first line of the VAT file; the returned id is used to
                // select the row.
                var id = EdenHost.Scalar("INSERT INTO kontr (nip, skrot) VALUES ('5260250995', 'ORLEN') RETURNING id");
                var panel = P1PanelTests.OpenPanel("edenvatcpd", "SVCKONTR", "id, nip, skrot", "kontr", "id", "id", "nip", "skrot");
                // The inserted contractor becomes the panel's current row, which the job then runs
                // on.
                EdenPanels.SelectRow(panel, "id", id);
                // Dialogs are cleared just before the run, so the assertions see only what the job
                // itself showed.
                EdenHost.Dialogs.Clear();

                EdenPanels.RunAlgor(panel, "BKS01CPD", 0);

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                // The message must both report an active VAT taxpayer and carry today's date as
                // yyyy-MM-dd. On failure, the dialogs and the process's request lines are printed
                // together.
                Assert.True(dialogs.Contains("jest zarejestrowany jako podatnik VAT czynny") && dialogs.Contains("Stan na dzień " + DateTime.Today.ToString("yyyy-MM-dd")),
                    dialogs + " / " + string.Join(" | ", requests));
                // The portal's whole walk: the session, its pages, the form and the check.
                Assert.Contains("8302 POST /_/EventOccurred 200", requests);
                // The form is disposed only when every assertion passed; the finally block handles
                // only the process.
                panel.MyForm.Dispose();
            }
            finally
            {
                // Runs even when an assertion fails, so a later test can start its own process on
                // the same port.
                standIn.Kill();
            }
        }

        [Fact]
        public void Bks01cpdWarnsThatANipTheVatRegisterDoesNotHoldIsNotRegistered()
        {
            var requests = new List<string>();
            var standIn = StartStandIn(requests, "vat.txt", Vat);
            try
            {
                EdenHost.Connect();
                // This NIP is absent from the VAT file, so the job has to report the contractor as
                // not registered.
                var id = EdenHost.Scalar("INSERT INTO kontr (nip, skrot) VALUES ('1234563218', 'NIEZNANY') RETURNING id");
                var panel = P1PanelTests.OpenPanel("edenvatcpdn", "SVCKONTRN", "id, nip, skrot", "kontr", "id", "id", "nip", "skrot");
                EdenPanels.SelectRow(panel, "id", id);
                EdenHost.Dialogs.Clear();

                EdenPanels.RunAlgor(panel, "BKS01CPD", 0);

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("nie jest zarejestrowany jako podatnik VAT"), dialogs + " / " + string.Join(" | ", requests));
                panel.MyForm.Dispose();
            }
            finally
            {
                standIn.Kill();
            }
        }

        [Fact]
        public void Bks01f1FillsTheContractorsEntityTypeFromTheGusRegister()
        {
            var requests = new List<string>();
            // The register data lists the keys it accepts and the firms by NIP, each with its
            // fields. Typ is the value the test later expects in typ_jednostki.
            var register = @"{ ""keys"": [""klucz-eden""], ""firms"": [
                { ""Nip"": ""5260250995"", ""dane"": { ""Regon"": ""610188201"", ""RegonLink"": """", ""Nazwa"": ""ORLEN SPÓŁKA AKCYJNA"", ""Wojewodztwo"": ""MAZOWIECKIE"",
                  ""Powiat"": ""Płock"", ""Gmina"": ""M. Płock"", ""Miejscowosc"": ""Płock"", ""KodPocztowy"": ""09-411"", ""Ulica"": ""ul. Chemików"", ""Typ"": ""P"", ""SilosID"": ""6"" } } ] }";
            var standIn = StartStandIn(requests, "register.json", register);
            try
            {
                EdenHost.Connect();
                // The NIP is stored with dashes while the register holds it without, so the lookup
                // has to match across the two forms. The P checked below proves it did.
                var id = EdenHost.Scalar("INSERT INTO kontr (nip, skrot) VALUES ('526-025-09-95', 'ORLEN') RETURNING id");
                // A second contractor whose NIP the register lacks; the same run must finish for
                // it and leave its type unset.
                var unknown = EdenHost.Scalar("INSERT INTO kontr (nip, skrot) VALUES ('1234563218', 'NIEZNANY') RETURNING id");
                var panel = P1PanelTests.OpenPanel("edengusf1", "KS01", "id, nip, skrot, typ_jednostki", "kontr", "id", "id", "nip", "skrot", "typ_jednostki");
                // The key set on the loaded config equals the one entry in the file's keys list.
                EdenHost.LoadConfig().BirKey = "klucz-eden";
                foreach (var row in new[] { id, unknown })
                {
                    EdenPanels.SelectRow(panel, "id", row);
                    EdenHost.Dialogs.Clear();
                    EdenPanels.RunAlgor(panel, "BKS01F1", 0, "Yes");
                    // Both rows, found or not, must end with the completion message.
                    Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("Aktualizacja zakończona"), string.Join(" | ", EdenHost.Dialogs));
                }

                // The known firm gets the register's Typ, P.
                Assert.Equal("P", EdenHost.Scalar("SELECT typ_jednostki FROM kontr WHERE id = :id", "id", id));
                // The unknown firm keeps a database NULL, which Scalar returns as DBNull.Value.
                Assert.Equal(DBNull.Value, EdenHost.Scalar("SELECT typ_jednostki FROM kontr WHERE id = :id", "id", unknown));
                // The change is in the contractors' change log.
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM kontr_arch WHERE id = :id AND operation = 'U'", "id", id));
                panel.MyForm.Dispose();
            }
            finally
            {
                standIn.Kill();
            }
        }

        [Fact]
        public void Bsefak1eSendsTheInvoiceToThePefBrokerAndTakesItsDeliveryStatusFromTheQueue()
        {
            var requests = new List<string>();
            // Each broker login maps to a secret and an endpoint. The endpoints equal the
            // endpointid_id values of the seller and buyer inserted below, so each login reaches
            // its own party's queue.
            var clients = @"{ ""clients"": { ""huta"": { ""secret"": ""Huta#sekret"", ""endpoint"": ""5260001122"" }, ""szkola"": { ""secret"": ""Szkola#sekret"", ""endpoint"": ""7740001454"" } } }";
            var standIn = StartStandIn(requests, "pef.json", clients);
            try
            {
                EdenHost.Connect();
                // Builds a complete invoice in the efaktura schema: seller and buyer parties, each
                // with an address, then the invoice row pointing at all four ids.
                var seller = M1AlgorTests.Id("INSERT INTO efaktura.accountingparty (endpointid_id, endpointid_schemeid, partyname_name, partytaxscheme_companyid, partytaxscheme_taxscheme_id, partylegalentity_registrationname) " +
                    "VALUES ('5260001122', '9945', 'Huta Próbna', 'PL5260001122', 'VAT', 'Huta Próbna sp. z o.o.')");
                var sellerAddress = M1AlgorTests.Id("INSERT INTO efaktura.address (id_accountingparty, streetname, cityname, postalzone, country_identificationcode) VALUES (:p, 'Stalowa 1', 'Kraków', '30-001', 'PL')", "p", seller);
                var buyer = M1AlgorTests.Id("INSERT INTO efaktura.accountingparty (endpointid_id, endpointid_schemeid, partyname_name) VALUES ('7740001454', '9945', 'Szkoła nr 5')");
                var buyerAddress = M1AlgorTests.Id("INSERT INTO efaktura.address (id_accountingparty, streetname, cityname, postalzone, country_identificationcode) VALUES (:p, 'Szkolna 5', 'Tarnów', '33-100', 'PL')", "p", buyer);
                // pef_status and pef_error start empty, so the checks after the send show values
                // written by the job.
                var invoice = M1AlgorTests.Id("INSERT INTO efaktura.invoice (invoiceid, issuedate, duedate, invoicetypecode, documentcurrencycode, invoice_type, invoice_kind, pef_status, pef_error, " +
                    "id_accountingsupplierparty, id_addresssupplier, id_accountingcustomerparty, id_addresscustomer) " +
                    "VALUES ('FV/PEF/7/2026', '2026-12-02', '2026-12-16', 380, 'PLN', 'F', 'S', '', '', :s, :sa, :b, :ba)", "s", seller, "sa", sellerAddress, "b", buyer, "ba", buyerAddress);
                // The tax figures are 23 on a taxable 100 at 23 percent. The monetary totals below
                // agree: 100 net plus 23 tax gives 123 payable.
                EdenHost.Execute("INSERT INTO efaktura.taxtotal (id_invoice, taxamount_currencyid, taxsubtotal_taxableamount_quote, taxsubtotal_taxamount_quote, taxsubtotal_taxcategory_id, taxsubtotal_taxcategory_percent) " +
                    "VALUES (:i, 'PLN', 100, 23, 'S', 23)", "i", invoice);
                EdenHost.Execute("INSERT INTO efaktura.legalmonetarytotal (id_invoice, lineextensionamount_quote, taxexclusiveamount_quote, taxinclusiveamount_quote, payableamount_quote) " +
                    "VALUES (:i, 100, 100, 123, 123)", "i", invoice);
                // One line of 2 units at 50 gives the line amount 100. The import check at the end
                // reads this name and quantity back as "Krata pomostowa:2".
                EdenHost.Execute("INSERT INTO efaktura.invoiceline (id_invoice, sign, invoiceline_id, invoicedquantity_unitcode, invoicedquantity_amount, lineextensionamount_quote, item_name, " +
                    "classifiedtaxcategory_id, classifiedtaxcategory_percent, classifiedtaxcategory_taxscheme_id, priceamount_quote) VALUES (:i, 1, '1', 'H87', 2, 100, 'Krata pomostowa', 'S', 23, 'VAT', 50)", "i", invoice);
                var panel = P1PanelTests.OpenPanel("edenpefm1", "SVCPEF", "id, invoiceid, invoice_type, pef_docid, pef_status, pef_error, invoice_kind, id_accountingsupplierparty, id_addresssupplier, id_contactsupplier",
                    "efaktura.invoice", "id", "id", "invoiceid", "invoice_type", "pef_docid", "pef_status", "pef_error", "invoice_kind", "id_accountingsupplierparty", "id_addresssupplier", "id_contactsupplier");
                // The seller's broker login, as PEF_Login reads it for the user.
                EdenHost.Execute("UPDATE iksys.users SET login_pef = 'huta', haslo_pef = 'Huta#sekret' WHERE user_name = 'edenpefm1'");
                EdenPanels.SelectRow(panel, "id", invoice);
                EdenHost.Dialogs.Clear();

                // BSEFAK1E sends the selected invoice under the seller's login set just above.
                EdenPanels.RunAlgor(panel, "BSEFAK1E", 0);

                var dialogs = string.Join(" | ", EdenHost.Dialogs) + " / " + string.Join(" | ", requests);
                // The "as string" cast turns NULL into null, so an invoice that was never sent
                // fails the next assertion.
                var documentId = EdenHost.Scalar("SELECT pef_docid FROM efaktura.invoice WHERE id = :id", "id", invoice) as string;
                Assert.True(!string.IsNullOrEmpty(documentId), dialogs);
                // The seller's queue gave the delivery status, which the invoice now holds.
                Assert.True("DELIVERED".Equals(EdenHost.Scalar("SELECT pef_status FROM efaktura.invoice WHERE id = :id", "id", invoice)), dialogs);
                Assert.Contains("Przetworzone informacje z PEF", dialogs);

                // The buyer's broker login takes the invoice from its queue into its own e-invoices.
                EdenHost.Execute("UPDATE iksys.users SET login_pef = 'szkola', haslo_pef = 'Szkola#sekret' WHERE user_name = 'edenpefm1'");
                EdenHost.Dialogs.Clear();
                // BSEFAK1C runs under the buyer's login, whose queue holds the invoice the
                // seller's run sent.
                EdenPanels.RunAlgor(panel, "BSEFAK1C", 0);
                dialogs = string.Join(" | ", EdenHost.Dialogs) + " / " + string.Join(" | ", requests);
                Assert.True(dialogs.Contains("Została zaimportowana faktura o numerze FV/PEF/7/2026"), dialogs);
                // The imported copy is found by its number, excluding the original id, and its
                // lines are joined as name:quantity. One line of 2 gives "Krata pomostowa:2", so a
                // missing or doubled line fails.
                Assert.Equal("Krata pomostowa:2", EdenHost.Scalar("SELECT string_agg(l.item_name || ':' || l.invoicedquantity_amount::int, ' ') FROM efaktura.invoice i " +
                    "JOIN efaktura.invoiceline l ON l.id_invoice = i.id WHERE i.invoiceid = 'FV/PEF/7/2026' AND i.id <> :id", "id", invoice));
                panel.MyForm.Dispose();
            }
            finally
            {
                standIn.Kill();
            }
        }
    }
}

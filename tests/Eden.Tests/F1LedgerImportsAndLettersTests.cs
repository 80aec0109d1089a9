using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's finance jobs (Telbetix.Eden.Algor.F1), run on Eden's runtime and panels.</summary>
    [Collection("Eden")]
    public class F1LedgerImportsAndLettersTests
    {
        internal static string TempDirectory()
        {
            var directory = Path.Combine(Path.GetTempPath(), "eden-f1m-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            return directory;
        }

        [Fact]
        public void Bkf05oCopiesTheChartOfAccountsToTheNextBooksAfterTheUsersYes()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("INSERT INTO ksiegi (rok, ksiegi) SELECT r, 1 FROM (VALUES (1995), (1996)) v (r) WHERE NOT EXISTS (SELECT 1 FROM ksiegi WHERE rok = v.r)");
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis) VALUES (1995, 1, '010', 'Środki trwałe'), (1995, 1, '130', 'Rachunek bieżący'), " +
                "(1995, 2, '999', 'Inne księgi'), (1996, 1, '130', 'Bank')");
            // The books of 1995 (1) chosen on the module's form, 1995 the first year not archived; the chart of accounts' tab.
            var panel = F1AlgorTests.OpenPanel("MMF1KF05", "KF05", ":rok", (short)1995, ":ksiegi", (short)1, ":rokM", (short)1995);

            EdenPanels.Click(panel, "F1KF05PRZEPISZ", "Yes");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("z roku obrotowego 1995(1) na rok obrotowy 1996(1) ?") && dialogs.Contains("przepisane na rok 1996"), dialogs);
            // The accounts of books 1995/1 that 1996/1 lacked are added; the one it had stays as it was.
            Assert.Equal("010:Środki trwałe 130:Bank", EdenHost.Scalar("SELECT string_agg(konto || ':' || opis, ' ' ORDER BY konto) FROM ks_plan_kont WHERE rok = 1996 AND ksiegi = 1"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bkf05oRefusesToCopyIntoAnArchivedYear()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("INSERT INTO ksiegi (rok, ksiegi) SELECT r, 1 FROM (VALUES (1991), (1992)) v (r) WHERE NOT EXISTS (SELECT 1 FROM ksiegi WHERE rok = v.r)");
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis) VALUES (1991, 1, '201', 'Rozrachunki')");
            // 1992 lies before the module's first open year 1993.
            var panel = F1AlgorTests.OpenPanel("MMF1KF05", "KF05", ":rok", (short)1991, ":ksiegi", (short)1, ":rokM", (short)1993);

            EdenPanels.Click(panel, "F1KF05PRZEPISZ", "Yes");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Na archiwalny rok nie można przepisać!") && !dialogs.Contains("Czy chcesz"), dialogs);
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ks_plan_kont WHERE rok = 1992"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void XtbkontrAddsTheSpreadsheetsNewClientsOnly()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("INSERT INTO kontr (nip, nr_kontr, skrot) VALUES ('9990001111', '77042', 'STARY')");
            var directory = TempDirectory();
            var file = Path.Combine(directory, "klienci.xlsx");
            // The broker's client list: a heading row, then a new client (number in column 2, first
            // and last name 6-7, street 8, code 9, town 10, tax number 16, account 20, phone 21), a
            // client already known by number.
            var workbook = new Syncfusion.XlsIO.ExcelEngine().Excel.Workbooks.Create(1);
            var rows = new object[3, 23];
            for (var c = 0; c < 23; c++)
            {
                rows[0, c] = "k" + (c + 1);
            }
            foreach (var (row, values) in new[] { (1, new[] { "77007", "Jan", "Kowalski", "Długa 5", "33-100", "Tarnów", "123-456-78-90", "PL 12 3456", "600100200" }),
                                                  (2, new[] { "77042", "Ala", "Nowa", "Krótka 1", "33-101", "Tarnów", "555-000-11-22", "", "" }) })
            {
                foreach (var (c, i) in new[] { 1, 5, 6, 7, 8, 9, 15, 19, 20 }.Select((c, i) => (c, i)))
                {
                    rows[row, c] = values[i];
                }
            }
            workbook.Worksheets[0].ImportArray(rows, 1, 1);
            workbook.SaveAs(file);
            workbook.Close();
            var form = F1AlgorTests.OpenForm();
            try
            {
                Choosing(file, () => { F1AlgorTests.Start(form, "MMF1XTBKONTR"); return true; });

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("Import zakończony."), dialogs);
                // The new client's number padded to five digits, the tax number without dashes, the
                // names joined (the short name in capitals); the known client stays as it was.
                Assert.Equal("77007;1234567890;JAN KOWALSKI;Jan Kowalski;Długa 5;33-100;Tarnów;Tarnów;600100200;f;f|77042;9990001111;STARY", EdenHost.Scalar(
                    "SELECT string_agg(concat_ws(';', nr_kontr, nip, skrot, nazwa1, ulica, kod, miejsce, poczta, nr_tel, odsetki, wezwanie), '|' ORDER BY nr_kontr) FROM kontr WHERE nr_kontr LIKE '770%'"));
                // An account number shorter than 26 digits gives the client no bank account.
                Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ks_rach_bank b JOIN kontr k ON k.id = b.id_kontr WHERE k.nr_kontr = '77007'"));
            }
            finally
            {
                form.Dispose();
                Directory.Delete(directory, true);
            }
        }

        [Fact]
        public void BdmofakimpReadsTheShopsCsvInvoicesOnceAndSetsTheFileAside()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("INSERT INTO dane.dmo_fak (id, fullnumber) VALUES ('9102', 'FV/stara')");
            var directory = TempDirectory();
            var folder = Path.Combine(directory, "import_faktur");
            Directory.CreateDirectory(Path.Combine(folder, "WCZYTANE"));
            var file = Path.Combine(folder, "faktury.csv");
            // 44 fields a line (a11 the invoice number, a38 the buyer), a heading line "id;...", an invoice already read.
            Func<string, string, string, string> line = (id, number, buyer) => string.Join(";", Enumerable.Range(1, 44)
                .Select(i => i == 1 ? id : i == 11 ? number : i == 38 ? buyer : i == 36 ? "77" : "x" + i));
            File.WriteAllLines(file, new[] { line("id", "fullnumber", "name"), line("9101", "FV/9101", "Hurtownia, Bis"), line("9102", "FV/9102", "Inna") });
            var form = F1AlgorTests.OpenForm(":rokKal", (short)2026, ":mcKal", (short)6);
            try
            {
                Choosing(file, () => { F1AlgorTests.Start(form, "MMF1DMOFAKIMP"); return true; });

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                // Their posting into the period (dane.dmo_wczytaj_faktury) is not shipped: the script stops there.
                Assert.True(dialogs.Contains("Błąd przy wykonywaniu algorytmu BDMOFAKIMP,0"), dialogs);
                // The new invoice with its fields (a comma in a field read as a space, no ledger
                // document); the one read before stays; the file moved to WCZYTANE.
                Assert.Equal("9101:FV/9101:Hurtownia  Bis:x44:-|9102:FV/stara:-", EdenHost.Scalar(
                    "SELECT string_agg(concat_ws(':', id, fullnumber, name, country, coalesce(id_ks_velsavik::text, '-')), '|' ORDER BY id) FROM dane.dmo_fak WHERE id LIKE '910_'"));
                Assert.True(File.Exists(Path.Combine(folder, "WCZYTANE", "faktury.csv")) && !File.Exists(file), dialogs);
            }
            finally
            {
                form.Dispose();
                Directory.Delete(directory, true);
            }
        }

        [Fact]
        public void KsuzytnMailsTheConfirmerTheListOfInvoicesHandedOver()
        {
            F1AlgorTests.LogIn();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var port = ((IPEndPoint)listener.LocalEndpoint).Port;
                var received = Task.Run(() => SmtpOnce(listener));
                // The sender's account (the logged user's, its server a setting of the row) and the
                // confirmer's address, found by the person's code.
                EdenHost.Execute("INSERT INTO iksys.users (user_name, real_name, osoba) VALUES ('edenjz', 'Jan Zatwierdzający', 'JZ') ON CONFLICT (user_name) DO NOTHING");
                EdenHost.Execute("DELETE FROM iksys.email WHERE id_users IN (SELECT id FROM iksys.users WHERE user_name IN ('edenf1', 'edenjz'))");
                EdenHost.Execute("INSERT INTO iksys.email (id_users, email, serwer_w, port_w, ssl_w, authtype_w) SELECT id, 'ewa@ksiegowosc.example', '127.0.0.1', :port, false, false FROM iksys.users WHERE user_name = 'edenf1'", "port", port);
                EdenHost.Execute("INSERT INTO iksys.email (id_users, email) SELECT id, 'jan@ksiegowosc.example' FROM iksys.users WHERE user_name = 'edenjz'");
                var first = EdenHost.Scalar("INSERT INTO ks_faz (nr_dowodu, lp_fak) VALUES ('FZ/71', 3) RETURNING id");
                var second = EdenHost.Scalar("INSERT INTO ks_faz (nr_dowodu, lp_fak) VALUES ('FZ/72', 4) RETURNING id");
                EdenHost.Execute("INSERT INTO ks_faz (nr_dowodu, lp_fak) VALUES ('FZ/73', 5)");
                var runtime = EdenHost.Runtime(new MyForm("Zakup", null, "MMF1"));
                // What A00 leaves after the hand-over: the person (osoba field) and the invoices' ids.
                runtime.DodajZmienna("TU", new object[] { "JZ" });
                runtime.DodajZmienna("idf", first + ", " + second);
                EdenHost.Dialogs.Clear();

                EdenHost.RunAlgor(runtime, "KSUZYTN", 1);

                Assert.True(received.Wait(TimeSpan.FromSeconds(20)), string.Join(" | ", EdenHost.Dialogs));
                var mail = MimeKit.MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(received.Result)));
                Assert.Equal("jan@ksiegowosc.example", mail.To.Mailboxes.Single().Address);
                Assert.Equal("noreply@invoices.example", mail.From.Mailboxes.Single().Address);
                Assert.Equal("ewa@ksiegowosc.example", mail.ReplyTo.Mailboxes.Single().Address);
                Assert.Equal("ewa@ksiegowosc.example", mail.Headers["Disposition-Notification-To"]);
                Assert.StartsWith("Faktury do potwierdzenia", mail.Subject);
                var body = mail.TextBody.Replace("\r\n", "\n");
                // Only the handed-over invoices, one a line, and the sender's name.
                Assert.Contains("Przekazuję niżej wymienione faktury do potwierdzenia:\nFZ/71   Lp. faktury=3\nFZ/72   Lp. faktury=4", body);
                Assert.DoesNotContain("FZ/73", body);
                Assert.EndsWith("Pozdrawiam,\nEwa Księgowa", body.TrimEnd());
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void Bor02zals1TakesThePaymentAsAnAdvanceOnTheOrder()
        {
            F1AlgorTests.LogIn();
            var bank = EdenHost.Scalar("INSERT INTO ks_bank_poz (pozrap) VALUES (1) RETURNING id");
            var order = EdenHost.Scalar("INSERT INTO mg_zam_obce DEFAULT VALUES RETURNING id");
            // The order's payments, opened from the orders panel by its item.
            var orders = F1AlgorTests.OpenPanel("MMF1OR02ZALS", "OR02");
            EdenPanels.SelectRow(orders, "id", order);
            EdenPanels.Click(orders, "F1OR02ZALSSPEC");
            var panel = orders.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "OR02ZALS");
            EdenPanels.SelectRow(panel, "id", bank);

            EdenPanels.Click(panel, "F1OR02ZALS1", "Yes");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy chcesz zakwalifikować zapłatę jako zaliczkę pod zamówienie ?"), dialogs);
            // The chosen bank entry, no cash entry, under the order.
            Assert.Equal(order + ":-:" + bank, EdenHost.Scalar("SELECT string_agg(concat_ws(':', id_mg_zam_obce, coalesce(id_ks_kasa_poz::text, '-'), id_ks_bank_poz), ' ') FROM mg_zam_zaliczki WHERE id_mg_zam_obce = :o", "o", order));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bopl61infFillsBothLettersOfTheFeeFromTheBranchsTemplate()
        {
            var directory = TempDirectory();
            // The template (a .docx: the DocIO stand-in reads no binary .doc), named "wzor2020" as
            // the script turns "wzor" in the configured path.
            var template = new Syncfusion.DocIO.DLS.WordDocument();
            template.AddSection().AddParagraph().AppendText("Sprawa ZNAK: RODZAJ dla OSOBA.");
            template.Save(Path.Combine(directory, "wzor2020.docx"));
            F1AlgorTests.LogIn();
            EdenHost.Execute("INSERT INTO wpx_oplaty_config (oddz, zlew, path_wzor2, path_info2, refer3, refer8, pole_int2) VALUES ('T1', 'Z9', :w, :i, '470.1', '470.5', 0)",
                "w", Path.Combine(directory, "wzor.docx"), "i", Path.Combine(directory, "info_LPORZ_OSOBA_ROK.docx"));
            var chosen = EdenHost.Scalar("INSERT INTO wpx_oplaty (oddz, zlew, lporz, osoba, anuluj, grupa_oplat, karp_rok_pyt, rok, nr_kwartal) " +
                "VALUES ('T1', 'Z9', 7, 'Nowak', false, 'R1', false, 2021, 2) RETURNING id");
            var panel = F1AlgorTests.OpenPanel("MMF1OPL61", "OPL61");
            EdenPanels.SelectRow(panel, "id", chosen);
            try
            {
                EdenPanels.Click(panel, "F1OPL61INF");

                // From 2020 the letters are named by refer8 with "470." made "4701.", the second
                // by its "_20" name; each has the record's markers filled in.
                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                var text = new Func<string, string>(name => new Syncfusion.DocIO.DLS.WordDocument(Path.Combine(directory, name)).Sections[0].Paragraphs[0].Text);
                Assert.True(File.Exists(Path.Combine(directory, "4701.5_7_Nowak_2021.docx")), dialogs + " | " + string.Join(" ", Directory.GetFiles(directory)));
                Assert.Equal("Sprawa T1/Z9/7: informacja dla Nowak.", text("4701.5_7_Nowak_2021.docx"));
                Assert.Equal("Sprawa T1/Z9/7: zawiadomienie dla Nowak.", text("4701.5_20_7_Nowak_2021.docx"));
                Assert.Equal(3, Directory.GetFiles(directory).Length);
            }
            finally
            {
                panel.MyForm.Dispose();
                Directory.Delete(directory, true);
            }
        }

        /// <summary>The ledger documents' panel KR01 with its own scripts (av_algor), on a document of kind VAT register 'T'.</summary>
        private static MyControlPanel Kr01(out long document, bool locked)
        {
            F1AlgorTests.LogIn();
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd, rej_vat) VALUES ('PK', 'T') RETURNING id");
            document = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_velsavik (rok, id_sl_sd, d_dowodu, nr_dowodu, opis, bloka) VALUES (2026, :sd, '2026-06-03', 'PK/1', 'Przeksięgowanie', :b) RETURNING id", "sd", sd, "b", locked));
            var other = EdenHost.Scalar("INSERT INTO ks_velsavik (rok, id_sl_sd, d_dowodu, nr_dowodu, opis) VALUES (2026, :sd, '2026-06-04', 'PK/2', 'Inne') RETURNING id", "sd", sd);
            EdenHost.Execute("INSERT INTO ks_dekret (id_ks_velsavik, lporz, opera, konto, kwota, nr_dowodu, opis) VALUES (:d, 1, 1, '402', 50, 'PK/1', 'Przeksięgowanie'), " +
                "(:d, 2, 2, '490', 50, 'PK/1', 'Przeksięgowanie'), (:o, 1, 1, '130', 9, 'PK/2', 'Inne')", "d", document, "o", other);
            var panel = F1AlgorTests.OpenPanel("MMF1KR01", "KR01");
            EdenPanels.SelectRow(panel, "id", document);
            EdenHost.Dialogs.Clear();
            return panel;
        }

        [Fact]
        public void Kr01CarriesTheEditedDocumentsChangesTheUserAcceptsToItsPostings()
        {
            var panel = Kr01(out var document, false);
            var controller = panel.ControlPanelController;
            EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.SetCellValue("opis", "Przeksięgowanie kosztów");
                controller.SetCellValue("nr_dowodu", "PK/1/K");
                return true;
            });

            // The panel's own check before its save (Save runs A09 of the panel's class; Save itself
            // wants the keyboard focus in an active form, which Xvfb without a window manager never gives).
            EdenPanels.WithAnswers(() => { controller.RunAlgorAv(9); return true; }, "Yes", "No");
            controller.CancelEdit();

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Zmieniono opis dokumentu, czy zmienić w dekrecie ?") && dialogs.Contains("Zmieniono numer dokumentu, czy zmienić w dekrecie ?")
                && !dialogs.Contains("datę"), dialogs);
            // The description (Yes) goes to both postings, the number (No) does not; other documents' postings stay.
            Assert.Equal("1:PK/1:Przeksięgowanie kosztów 2:PK/1:Przeksięgowanie kosztów", EdenHost.Scalar(
                "SELECT string_agg(lporz || ':' || nr_dowodu || ':' || opis, ' ' ORDER BY lporz) FROM ks_dekret WHERE id_ks_velsavik = :d", "d", document));
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ks_dekret WHERE nr_dowodu = 'PK/2' AND opis <> 'Inne'"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Kr01RefusesToEditALockedDocument()
        {
            var panel = Kr01(out var document, true);

            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; });

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Dokument zablokowany nie można poprawiać."), dialogs);
            Assert.False(panel.ControlPanelController.IsEdit);
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// A one-message SMTP server on the listener: greets, accepts every command, and returns
        /// the message that came after DATA.
        /// </summary>
        private static string SmtpOnce(TcpListener listener)
        {
            using (var client = listener.AcceptTcpClient())
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.UTF8);
                var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                var data = new StringBuilder();
                writer.WriteLine("220 localhost");
                for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
                {
                    if (line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase))
                    {
                        writer.WriteLine("354 end with .");
                        for (var d = reader.ReadLine(); d != null && d != "."; d = reader.ReadLine())
                        {
                            data.Append(d.StartsWith("..") ? d.Substring(1) : d).Append("\r\n");
                        }
                        writer.WriteLine("250 queued");
                    }
                    else if (line.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase))
                    {
                        writer.WriteLine("221 bye");
                        break;
                    }
                    else
                    {
                        writer.WriteLine("250 ok");
                    }
                }
                return data.ToString();
            }
        }

        /// <summary>
        /// Runs the action answering Mono's file dialog with the path (its file-name box, then Open
        /// or Save); other dialogs are recorded in EdenHost.Dialogs and closed.
        /// </summary>
        internal static T Choosing<T>(string path, Func<T> action)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        var controls = All(dialog).ToList();
                        EdenHost.Dialogs.Add(dialog.Text + ": " + string.Join(" ", controls.OfType<Label>().Select(c => c.Text.Trim())));
                        var name = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
                        if (name != null)
                        {
                            name.Text = path;
                            controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                        }
                        else
                        {
                            dialog.Close();
                        }
                    }
                };
                timer.Start();
                return action();
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in All(control))
                {
                    yield return child;
                }
            }
        }
    }
}

/*
 * Checks several tool-strip buttons and scanner routines end to end against the database. They
 * cover a hanging's recipe CSV, the OCP05 trace of a receipt line, adding a warehouse document to
 * an invoice, and the PRO12, PRO14, PRO16, PRO18 and PRO19 panels that record production work from
 * scanned codes. Each test inserts its own rows through Id, opens a panel under its own login and
 * drives it through buttons, typed tool-strip text or Scan. It then checks the dialogs and the
 * rows written. A scan stores the code as the BarCode variable and runs the kodkreskowy column's
 * routine 4, so time-clock panels are opened with Clock, which resets the station row and marks
 * the form active. Work and Rows turn the results into strings that the asserts compare whole.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A hanging's recipe file (BOCR03G on OCR03), the galvanizing goods traced (OCP05's tool-strip searches) and a warehouse
    /// document added to an invoice (DODANIEWZ on SR01DODWZ below SR01).</summary>
    [Collection("Eden")]
    public class M1HangingRecipeGoodsTraceInvoiceDocumentTests
    {
        /// <summary>
        /// Appends RETURNING id to an INSERT and returns the new key as a long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static string Rows(MyControlPanel panel, params string[] fields)
        {
            // DoEvents runs first so a reload started by the last action is shown. Rows are joined
            // by " | " and a row's fields by ";", and an empty grid gives "".
            Application.DoEvents();
            var c = panel.ControlPanelController;
            return string.Join(" | ", Enumerable.Range(0, c.Count).Select(i => string.Join(";", fields.Select(f => Convert.ToString(c.GetCellValue(i, f))))));
        }

        /// <summary>
        /// Asserts that the text occurs in the dialogs and prints all of them when it does not.
        /// </summary>
        private static void Has(string dialogs, string part) => Assert.True(dialogs.Contains(part), dialogs);

        private static void Type(MyControlPanel panel, string field, string text)
        {
            // The box is named after the panel and the field, for example OCP05_blaszk. Its text
            // is set inside WithAnswers, so the change rule runs with any dialogs answered.
            var box = panel.ToolStrips.SelectMany(t => t.Items.OfType<ToolStripTextBox>()).Single(i => i.Name == panel.Name + "_" + field);
            EdenPanels.WithAnswers(() => { box.Text = text; return true; });
        }

        [Fact]
        public void Bocr03gWritesAFinishedHangingsRecipeCsvForItsTraverseAndRefusesOneNotFinished()
        {
            EdenHost.Connect();
            // A new temp folder for each run, so the single file checked below is the one this
            // test wrote.
            var folder = Path.Combine(Path.GetTempPath(), "eden-ocr03-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Deleting first leaves exactly one DKRECEPTURY parameter, and it points at the
            // folder.
            EdenHost.Execute("DELETE FROM iksys.parametry WHERE kod = 'DKRECEPTURY'");
            EdenHost.Execute("INSERT INTO iksys.parametry (kod, wartosc) VALUES ('DKRECEPTURY', :dir)", "dir", folder);
            var traverse = Id("INSERT INTO ocynk.sl_trawersa (numer) VALUES (31)");
            // The done hanging has both a start and an end; the open one has only a start, which
            // the button refuses.
            var done = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, data_start, data_koniec) VALUES (:t, now(), now())", "t", traverse);
            var open = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, data_start) VALUES (:t, now())", "t", traverse);
            EdenHost.Execute("INSERT INTO ocynk.oc_podwieszanie_receptura (id_oc_podwieszanie, numer, nazwa, t_odtluszczanie, t_odtluszczanie_ociek, t_trawienie, " +
                "t_trawienie_ociek, t_odcynkowania, t_odcynkowania_ociek, t_topik, t_topik_ociek, v_zanurzania, v_wyciagania, nachylenie, pompowanie, odcynkowanie, " +
                "odcynkowanie_cynkowanie) VALUES (:h, 'R-7', 'Konstrukcje', 10, 2, 5, 3, 0, 1, 4, 6, 3, 6, 15, true, false, true)", "h", done);
            // Counted before the run so that exactly one new oc_receptura_send row can be checked
            // afterwards.
            var sends = Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_receptura_send"));
            var panel = M1Shipped.Open("edenocr03g", "OCR03");

            // The open hanging is refused and no file is written.
            Has(M1Shipped.Run(panel, open, "M1BOCR03G"), "Brak zakończenia podwieszania");
            Assert.Empty(Directory.GetFiles(folder));
            // "Yes" confirms the question about generating the CSV.
            var dialogs = M1Shipped.Run(panel, done, "M1BOCR03G", "Yes");

            Assert.Contains("Czy wygenerować plik CSV z recepturą do Automatyki ?", dialogs);
            var file = Directory.GetFiles(folder).Single();
            // The file name ends with the traverse number 31.
            Assert.EndsWith("31-RCP.csv", file);
            // The whole line is compared after trimming the line end. It starts with the hanging's
            // id and the quoted number and name, and it ends with the traverse's id.
            Assert.Equal(done + ";\"R-7\";\"Konstrukcje\";600;2;-1;300;3;60;0;1;0;4;6;50;100;15;1;0;1;2;-1;-1;" + traverse, File.ReadAllText(file).TrimEnd('\r', '\n'));
            // The hanging is stamped as sent.
            Assert.Equal(true, EdenHost.Scalar("SELECT data_send IS NOT NULL FROM ocynk.oc_podwieszanie WHERE id = :id", "id", done));
            Assert.Equal(sends + 1, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_receptura_send")));
            // Sent already (the tab refreshed, as its tool strip does): sent again only when confirmed.
            File.Delete(file);
            // The refresh reloads the row so its sent stamp is seen. Answering "No" to the
            // already-generated warning then writes no file.
            EdenPanels.Click(panel, "TBSTDREFRESH");
            Has(M1Shipped.Run(panel, done, "M1BOCR03G", "No"), "Receptura już była generowana");
            Assert.Empty(Directory.GetFiles(folder));
            panel.MyForm.Dispose();
            // Removes the folder together with anything left in it.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Ocp05TracesAReceiptLineThroughItsHangingAndUnloadingByNumberTagOrPackage()
        {
            EdenHost.Connect();
            // One order with package 12, shipped on shipment 4 of 2031, fills the trace columns
            // wysylka, nr_zlecenie and nr_paczka.
            var order = Id("INSERT INTO kraty.kr_zlec (nr_zlec, rok_kal) VALUES (88, 2031)");
            var package = Id("INSERT INTO kraty.kr_paczki (paczkanr, id_kr_zlec) VALUES (12, :z)", "z", order);
            var shipment = Id("INSERT INTO kraty.kr_wysylki (lporz, rok_kal, datawys) VALUES (4, 2031, '2031-03-01')");
            EdenHost.Execute("INSERT INTO kraty.kr_wysylki_spec (id_kr_wysylki, id_kr_paczki) VALUES (:w, :p)", "w", shipment, "p", package);
            var receipt = Id("INSERT INTO ocynk.oc_przyjecie (rok_kal, numer, data) VALUES (2031, 7701, '2031-03-02')");
            var line = Id("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, blaszka_od, blaszka_do, id_kr_paczki) VALUES (:r, 1, 400, 410, :p)",
                "r", receipt, "p", package);
            Id("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, blaszka_od) VALUES (:r, 2, 500)", "r", receipt);
            var traverse = Id("INSERT INTO ocynk.sl_trawersa (numer) VALUES (17)");
            var hanging = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, data_start, data_koniec) VALUES (:t, '2031-03-03 08:00', '2031-03-03 09:00')", "t", traverse);
            EdenHost.Execute("INSERT INTO ocynk.oc_podwieszanie_spec (id_oc_podwieszanie, id_oc_przyjecie_spec) VALUES (:h, :l); " +
                "INSERT INTO ocynk.oc_odwieszanie (id_oc_podwieszanie, data_koniec) VALUES (:h, '2031-03-03 14:00')", "h", hanging, "l", line);
            var panel = M1Shipped.Open("edenocp05", "OCP05");
            // With no search text the panel lists nothing.
            Assert.Equal("", Rows(panel, "opis"));

            Type(panel, "blaszk", "405");
            Assert.Equal("Przyjęcie;2031-03-02;1;400-410;4/2031;88/2031;12; | Podwieszenie;2031-03-03 08:00:00;1;400-410;4/2031;88/2031;12;17 | " +
                "Koniec podwieszania;2031-03-03 09:00:00;1;400-410;4/2031;88/2031;12;17 | Odwieszenie;2031-03-03 14:00:00;1;400-410;4/2031;88/2031;12;17",
                Rows(panel, "opis", "data", "nr_pp", "blaszka", "wysylka", "nr_zlecenie", "nr_paczka", "trawersa"));
            Type(panel, "blaszk", "");
            Type(panel, "pz", "7701");
            Assert.Equal("Przyjęcie;1 | Przyjęcie;2 | Podwieszenie;1 | Koniec podwieszania;1 | Odwieszenie;1", Rows(panel, "opis", "nr_pp"));
            // The receipt number is still set, so line number 2 narrows the list to that line's
            // single receipt row.
            Type(panel, "pp", "2");
            Assert.Equal("Przyjęcie;500", Rows(panel, "opis", "blaszka"));
            Type(panel, "pz", "");
            Type(panel, "pp", "");
            Type(panel, "kod_paczki", package.ToString());
            Assert.Equal("7701;1", Rows(panel, "nr_pz", "nr_pp").Split('|')[0].Trim());
            Type(panel, "kod_paczki", "");
            // "+12+" still finds package 12's four rows, while "13" finds none.
            Type(panel, "paczka", "+12+");
            Assert.Equal(4, Rows(panel, "nr_pz").Split('|').Length);
            Type(panel, "paczka", "13");
            Assert.Equal("", Rows(panel, "nr_pz"));
            panel.MyForm.Dispose();
            // The receipt is taken away again: other searches list every receipt of a line number.
            EdenHost.Execute("DELETE FROM ocynk.oc_odwieszanie WHERE id_oc_podwieszanie = :h; DELETE FROM ocynk.oc_podwieszanie_spec WHERE id_oc_podwieszanie = :h; " +
                "DELETE FROM ocynk.oc_przyjecie_spec WHERE id_oc_przyjecie = :r; DELETE FROM ocynk.oc_przyjecie WHERE id = :r", "h", hanging, "r", receipt);
        }

        [Fact]
        public void DodaniewzAddsTheChosenDocumentToTheInvoiceWithItsLineNumbersAndRefusesALockedInvoice()
        {
            EdenHost.Connect();
            // A warehouse and an invoice register on it. Invoice 91 has a buyer and zlepr Z to
            // hand on, and invoice 92 is locked.
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa, b_kmg3) VALUES ('DZ', 'Dodanie WZ', false)");
            var register = Id("INSERT INTO mg_rejestry (rejestr, id_mg_magazyny) VALUES ('FDZ', :m)", "m", store);
            var buyer = Id("INSERT INTO kontr_perso (kp) VALUES ('K')");
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, zlepr, id_kontr_perso, id_mg_rejestry) VALUES (91, 'Z', :k, :r)", "k", buyer, "r", register);
            var locked = Id("INSERT INTO mg_sprzedaz (nr_faktury, id_mg_rejestry, bloka) VALUES (92, :r, true)", "r", register);
            var document = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer) VALUES (:m, 611)", "m", store);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, cena1, cena2, pr_rabatu) VALUES (:d, 1, 12.5, 10, 20), (:d, 2, NULL, 3, 0)", "d", document);
            var panel = M1Shipped.Open("edendodaniewz", "SR01");
            try
            {
                // M1Shipped.Spec is given the locked invoice, the button name and the tab name.
                // The document is then refused with the locked-invoice message and keeps no
                // invoice.
                var docs = M1Shipped.Spec(panel, locked, "M1SR01DODWZ", "SR01DODWZ");
                Has(M1Shipped.Run(docs, document, "M1DODANIEWZ", "Yes"), "Faktura zablokowana");
                Assert.Equal(DBNull.Value, EdenHost.Scalar("SELECT id_mg_sprzedaz FROM mg_velsavik WHERE id = :d", "d", document));
                // The invoice chosen on SR01 is the one the document joins.
                EdenPanels.SelectRow(panel, "id", invoice);
                // With invoice 91 selected on SR01, the document is added after "Yes" to the
                // confirmation.
                var dialogs = M1Shipped.Run(docs, document, "M1DODANIEWZ", "Yes");

                Assert.Contains("Czy dodać dokument magazynowy do faktury?", dialogs);
                // The document takes the invoice's id, its zlepr Z and its buyer.
                Assert.Equal(invoice + ";Z;" + buyer, EdenHost.Scalar("SELECT id_mg_sprzedaz || ';' || zlepr || ';' || id_kontr_perso FROM mg_velsavik WHERE id = :d", "d", document));
                Assert.Equal("1:12.50:12.50:0.00:1 2:0.00:0.00:0.00:2", EdenHost.Scalar("SELECT string_agg(p.lporz || ':' || p.cena1 || ':' || p.cena2 || ':' || " +
                    "p.pr_rabatu || ':' || f.lporz, ' ' ORDER BY p.lporz) FROM mg_velsavik_pozycje p JOIN mg_lp_fas f ON f.id = p.id_mg_lp_fas AND f.id_mg_sprzedaz = :i " +
                    "WHERE p.id_mg_velsavik = :d", "d", document, "i", invoice));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void Pro12StartsAMachineWorkFromTheScannedWorkerMachineAndOrderLineAndEndsItWithTheQuantityDone()
        {
            EdenHost.Connect();
            // The worker's card code is the contract's nr_rcp 4711, not nr_prac 4471, and only
            // "$4711" is scanned.
            var worker = Id("INSERT INTO ka_perso (nazwisko, imie, nr_prac) VALUES ('Kowal', 'Jan', '4471')");
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, nr_rcp, d_start) VALUES (:p, '4711', '2030-01-01')", "p", worker);
            var machine = Id("INSERT INTO zallelor_slurz (nr_rejestracyjny, opis) VALUES ('PIŁA-3', 'Piła taśmowa')");
            var project = Id("INSERT INTO produkcja.projekt (nr_projekt, rok_kal) VALUES (5, 2031)");
            // Project 6 has status 100, which the scan reports as a closed project.
            var closed = Id("INSERT INTO produkcja.projekt (nr_projekt, rok_kal, status) VALUES (6, 2031, 100)");
            var line = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, nazwa_1, ilosc_1) VALUES (:o, 1, 'Rama', 10)",
                "o", Id("INSERT INTO mg_zam_obce (id_projekt) VALUES (:p)", "p", project));
            var closedLine = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, nazwa_1, ilosc_1) VALUES (:o, 1, 'Słup', 4)",
                "o", Id("INSERT INTO mg_zam_obce (id_projekt) VALUES (:p)", "p", closed));
            // The login's station row is recreated, so the worker and machine stored by the scans
            // start empty.
            EdenHost.Execute("DELETE FROM produkcja.temp_kody_kreskowe WHERE user_name = 'edenpro12'; INSERT INTO produkcja.temp_kody_kreskowe (user_name) VALUES ('edenpro12')");
            var panel = M1Shipped.Open("edenpro12", "PRO12");
            var c = panel.ControlPanelController;
            // The form is marked active, as it is when the scanner reads.
            panel.MyForm.MyActive = true;
            Func<string, string> scan = code =>
            {
                EdenHost.Dialogs.Clear();
                // The grid's scan of status 4 on the active form (MyGridDataBoundGrid.ProcessBuffer): the code as BarCode, the column's routine 4.
                EdenPanels.WithAnswers(() => { c.Algor.DodajZmienna("BarCode", code); c.RunAlgorCv(4, "kodkreskowy"); return true; });
                return string.Join(" | ", EdenHost.Dialogs);
            };
            // One entry for each of the worker's work rows, ordered by id. Each holds the project,
            // the order line, whether the work ended, the quantity, the remark, and whether
            // machine time equals worker time. With no rows the result is "".
            Func<string> work = () => Convert.ToString(EdenHost.Scalar("SELECT string_agg(concat_ws(';', id_projekt, id_mg_zam_obce_poz, perso_godz_min_do IS NOT NULL, ilosc, opis, " +
                "slurz_godz_min = perso_godz_min), ' ' ORDER BY id) FROM produkcja.projekt_praca WHERE id_ka_perso = :w", "w", worker));

            // Scanning the card ($) and then the machine (%) raises no dialog and stores both on
            // the station row.
            Assert.Equal("", scan("$4711") + scan("%" + machine));
            Assert.Equal(worker + ";PIŁA-3 Piła taśmowa", EdenHost.Scalar("SELECT pracownik || ';' || maszyna_t FROM produkcja.temp_kody_kreskowe WHERE user_name = 'edenpro12'"));
            // The closed project's line gives a warning and, as checked next, starts no work.
            Assert.Contains("Uwaga zamknięty projekt", scan(closedLine.ToString()));
            Assert.Equal("", work());
            // The open project's line starts a work that is not yet ended.
            Assert.Equal("", scan(line.ToString()));
            Assert.Equal(project + ";" + line + ";f", work());
            // START on the same machine is refused while that work runs.
            Has(M1Shipped.Run(panel, c.GetCellValue("id"), "M1BPRO12START"), "Praca na tej maszynie jest już rozpoczęta");
            // 12 is more than the line's 10, so the warning appears and 8 is given instead, with
            // the remark.
            var dialogs = M1Shipped.Run(panel, c.GetCellValue("id"), "M1BPRO12STOP", "OK", "12", "8", "po regulacji");
            Assert.Contains("ilość wykonaną większą niż na zamówieniu", dialogs);
            // The work ends with 8 and the remark, and its machine time equals its worker time.
            Assert.Equal(project + ";" + line + ";t;8;po regulacji;t", work());
            // A second STOP finds no started work.
            Has(M1Shipped.Run(panel, c.GetCellValue("id"), "M1BPRO12STOP", "OK", "8", ""), "Brak rozpoczętej pracy do zakończenia");
            panel.MyForm.Dispose();
        }

        /// <summary>Opens the time clock's tab for the login with its station row, active as its form is when the scanner reads.</summary>
        private static MyControlPanel Clock(string login, string panel)
        {
            EdenHost.Connect();
            // Deleting and then inserting leaves exactly one station row for the login.
            EdenHost.Execute("DELETE FROM produkcja.temp_kody_kreskowe WHERE user_name = :u; INSERT INTO produkcja.temp_kody_kreskowe (user_name) VALUES (:u)", "u", login);
            var opened = M1Shipped.Open(login, panel);
            opened.MyForm.MyActive = true;
            return opened;
        }

        /// <summary>The grid's scan of status 4 (MyGridDataBoundGrid.ProcessBuffer): the code as BarCode, the column's routine 4; returns the dialogs.</summary>
        private static string Scan(MyControlPanel panel, string code, params string[] answers)
        {
            var c = panel.ControlPanelController;
            EdenHost.Dialogs.Clear();
            // The answers go to any dialogs the routine raises. Dialogs is cleared just before, so
            // only this scan's messages are returned.
            EdenPanels.WithAnswers(() => { c.Algor.DodajZmienna("BarCode", code); c.RunAlgorCv(4, "kodkreskowy"); return true; }, answers);
            return string.Join(" | ", EdenHost.Dialogs);
        }

        private static long Worker(string card)
        {
            EdenHost.Connect();
            // The card is both the person's nr_prac and the contract's nr_rcp, so "$" plus the
            // card picks this worker.
            var worker = Id("INSERT INTO ka_perso (nazwisko, imie, nr_prac) VALUES ('Nowak', 'Ewa', :c)", "c", card);
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, nr_rcp, d_start) VALUES (:p, :c, '2030-01-01')", "p", worker, "c", card);
            return worker;
        }

        /// <summary>
        /// One entry for each work row, ordered by id: project, order, order line, device, whether
        /// ended, material, quantity and remark. NULLs print as empty, which gives the runs of ";"
        /// in the expected strings.
        /// </summary>
        private static string Work(long worker) => Convert.ToString(EdenHost.Scalar("SELECT string_agg(format('%s;%s;%s;%s;%s;%s;%s;%s', id_projekt, id_mg_zam_obce, " +
            "id_mg_zam_obce_poz, id_zallelor_slurz, perso_godz_min_do IS NOT NULL, material, ilosc, opis), ' ' ORDER BY id) FROM produkcja.projekt_praca WHERE id_ka_perso = :w", "w", worker));

        [Fact]
        public void Pro14StartsAndEndsAnAssemblyWorkOnTheScannedProjectAtTheStationsDeviceAndListsIt()
        {
            var worker = Worker("4712");
            var register = Id("INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('MT')");
            var project = Id("INSERT INTO produkcja.projekt (nr_projekt, nr_projekt2, rok_kal, id_projekt_rejestr) VALUES (7, 1, 2031, :r)", "r", register);
            var closed = Id("INSERT INTO produkcja.projekt (nr_projekt, nr_projekt2, rok_kal, id_projekt_rejestr, status) VALUES (8, 1, 2031, :r, 100)", "r", register);
            // No device is scanned in this test, yet the work below carries this device's id.
            var device = Id("INSERT INTO zallelor_slurz (nr_rejestracyjny, vin) VALUES ('STÓŁ-2', 'EDENPRO14')");
            var other = Worker("4713");
            var panel = Clock("edenpro14", "PRO14");

            Assert.Equal("", Scan(panel, "$4712"));
            // A project with status 100 is refused and starts nothing.
            Has(Scan(panel, "." + closed), "Nie można rejestrować czasu pracy na zamknięty projekt");
            Assert.Equal("", Work(worker));
            // "." plus the project id starts a work on the project alone.
            Assert.Equal("", Scan(panel, "." + project));
            Assert.Equal(project + ";;;" + device + ";f;;;", Work(worker));
            Has(M1Shipped.Run(panel, panel.ControlPanelController.GetCellValue("id"), "M1BPRO14START"), "Praca na tym projekcie jest już rozpoczęta");
            // Scanning the same project again ends the work, with "spawanie" as the requested
            // remark.
            Has(Scan(panel, "." + project, "OK", "spawanie"), "Podaj ewentualne uwagi");
            Assert.Equal(project + ";;;" + device + ";t;;;spawanie", Work(worker));
            // The station's records of today, narrowed to the worker whose code is typed (Enter).
            EdenHost.Execute("INSERT INTO produkcja.projekt_praca (id_ka_perso, id_zallelor_slurz, data, opis) VALUES (:w, :d, current_date, 'szlifowanie')",
                "w", other, "d", device);
            // PRO14P lists today's records of the station: this worker's and the other worker's
            // inserted one.
            var records = M1Shipped.Tab("PRO14P");
            Assert.Equal("spawanie | szlifowanie", Rows(records, "uwagi"));
            var box = records.ToolStrips.SelectMany(t => t.Items.OfType<ToolStripTextBox>()).Single(i => i.Name == "PRO14P_akod");
            box.Text = "$4712";
            // Routine 3 on akod applies the typed worker code "$4712", leaving only that worker's
            // row.
            EdenPanels.WithAnswers(() => { records.ControlPanelController.RunAlgorCv(3, "akod"); return true; });
            Assert.Equal("Nowak Ewa;STÓŁ-2;spawanie", Rows(records, "pracownik", "urzadzenie", "uwagi"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pro16EndsTheScannedCuttingListsWorkWithTheMaterialQuantityAndRemarksAndOpensItsLines()
        {
            var worker = Worker("4716");
            // A cutting list 41 of 2031 with lines of 4 and 2 pieces, and a MATERIAL dictionary
            // whose ST3 entry is described as Stal ST3.
            var list = Id("INSERT INTO mg_zam_obce (id_mg_zam_rejestry, numer, rok_kal) VALUES (:r, 41, 2031)", "r", Id("INSERT INTO mg_zam_rejestry (rejestr) VALUES ('LC')"));
            EdenHost.Execute("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, ilosc_1) VALUES (:l, 1, 4), (:l, 2, 2)", "l", list);
            EdenHost.Execute("WITH s AS (INSERT INTO firma_slownik (kods) VALUES ('MATERIAL') RETURNING id) INSERT INTO firma_slownik_poz (id_firma_slownik, kods, opis) " +
                "SELECT id, 'ST3', 'Stal ST3' FROM s");
            var panel = Clock("edenpro16", "PRO16");

            // The card and then "/" plus the list id start a work on the list alone.
            Assert.Equal("", Scan(panel, "$4716") + Scan(panel, "/" + list));
            Assert.Equal(";" + list + ";;;f;;;", Work(worker));
            // Scanning the list again ends the work. Material, quantity 9 and a remark are given,
            // 9 draws the warning against the list's 4 and 2 pieces, and 5 is given instead.
            Has(Scan(panel, "/" + list, "OK", "Stal ST3|@|9|@|krótkie", "5"), "ilość wykonaną większą niż na liście cięć");
            // The material is stored by its code ST3, together with 5 and the remark.
            Assert.Equal(";" + list + ";;;t;ST3;5;krótkie", Work(worker));
            // The PRO16M panel is among the child panels.
            Assert.Contains(panel.SpecChildPanel.OfType<MyControlPanel>(), p => p.Name == "PRO16M");
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pro19RecordsTheHeatTreatedElementsOfTheScannedOrderLineForTheWorker()
        {
            var worker = Worker("4719");
            var project = Id("INSERT INTO produkcja.projekt (nr_projekt, nr_projekt2, rok_kal, id_projekt_rejestr) VALUES (9, 1, 2031, :r)",
                "r", Id("INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('OC')"));
            var line = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, nazwa, ilosc_1) VALUES (:o, 3, 'Kratka', 12)",
                "o", Id("INSERT INTO mg_zam_obce (id_projekt) VALUES (:p)", "p", project));
            var panel = Clock("edenpro19", "PRO19");

            Assert.Equal("", Scan(panel, "$4719"));
            // Scanning the order line asks for the element count, and 7 ends the work at once with
            // the remark Obróbka cieplna.
            Has(Scan(panel, line.ToString(), "OK", "7"), "Podaj ilość elementów");
            Assert.Equal(project + ";;" + line + ";;t;;7;Obróbka cieplna", Work(worker));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pro12StartsOrEndsNothingWhenTheWorkerDeclinesToGoOnPastAnOpenWork()
        {
            var worker = Worker("4722");
            var machine = Id("INSERT INTO zallelor_slurz (nr_rejestracyjny) VALUES ('PRASA-7')");
            var project = Id("INSERT INTO produkcja.projekt (nr_projekt, rok_kal) VALUES (22, 2031)");
            var line = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, nazwa_1, ilosc_1) VALUES (:o, 1, 'Wspornik', 5)",
                "o", Id("INSERT INTO mg_zam_obce (id_projekt) VALUES (:p)", "p", project));
            var panel = Clock("edenpro12n", "PRO12");

            // Card, machine and order line start a work holding the project, the line and the
            // machine.
            Assert.Equal("", Scan(panel, "$4722") + Scan(panel, "%" + machine) + Scan(panel, line.ToString()));
            Assert.Equal(project + ";;" + line + ";" + machine + ";f;;;", Work(worker));
            // The started work is named when the card is scanned again; the worker declines to go on, the answers after that unused.
            Has(Scan(panel, "$4722", "OK", "No", "OK", "5", "", "OK"), "Czy chcesz kontynuować");
            // The work is still open and unchanged.
            Assert.Equal(project + ";;" + line + ";" + machine + ";f;;;", Work(worker));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pro14pListsTheStationsRecordsOfTheProjectWhoseCodeIsTyped()
        {
            var worker = Worker("4724");
            var register = Id("INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('MK')");
            var project = Id("INSERT INTO produkcja.projekt (nr_projekt, nr_projekt2, rok_kal, id_projekt_rejestr) VALUES (24, 1, 2031, :r)", "r", register);
            var other = Id("INSERT INTO produkcja.projekt (nr_projekt, nr_projekt2, rok_kal, id_projekt_rejestr) VALUES (25, 1, 2031, :r)", "r", register);
            var device = Id("INSERT INTO zallelor_slurz (nr_rejestracyjny, vin) VALUES ('STÓŁ-5', 'EDENPRO14K')");
            // Two records of today at the station, one for each project.
            EdenHost.Execute("INSERT INTO produkcja.projekt_praca (id_ka_perso, id_zallelor_slurz, id_projekt, data, opis) VALUES (:w, :d, :p, current_date, 'gięcie'), " +
                "(:w, :d, :o, current_date, 'cięcie')", "w", worker, "d", device, "p", project, "o", other);
            var panel = Clock("edenpro14k", "PRO14");
            var records = M1Shipped.Tab("PRO14P");
            var box = records.ToolStrips.SelectMany(t => t.Items.OfType<ToolStripTextBox>()).Single(i => i.Name == "PRO14P_akod");
            // "." plus the project id narrows the records to that project.
            box.Text = "." + project;
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { records.ControlPanelController.RunAlgorCv(3, "akod"); return true; });
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // No dialog was raised, and only the first project's record remains.
            Assert.Equal("gięcie", Rows(records, "uwagi"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pro19BooksNoElementsOnTheClosedProjectOfAScannedOrderLine()
        {
            var worker = Worker("4729");
            var register = Id("INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('OZ')");
            var project = Id("INSERT INTO produkcja.projekt (nr_projekt, nr_projekt2, rok_kal, id_projekt_rejestr) VALUES (29, 1, 2031, :r)", "r", register);
            var closed = Id("INSERT INTO produkcja.projekt (nr_projekt, nr_projekt2, rok_kal, id_projekt_rejestr, status) VALUES (30, 1, 2031, :r, 100)", "r", register);
            var line = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, nazwa, ilosc_1) VALUES (:o, 1, 'Kratka', 12)",
                "o", Id("INSERT INTO mg_zam_obce (id_projekt) VALUES (:p)", "p", project));
            var closedLine = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, nazwa, ilosc_1) VALUES (:o, 1, 'Krata', 6)",
                "o", Id("INSERT INTO mg_zam_obce (id_projekt) VALUES (:p)", "p", closed));
            var panel = Clock("edenpro19z", "PRO19");

            Assert.Equal("", Scan(panel, "$4729"));
            // The open project's line is booked with 7 elements.
            Has(Scan(panel, line.ToString(), "OK", "7"), "Podaj ilość elementów");
            // A closed project's line is refused; the elements then given go to the stored line.
            Has(Scan(panel, closedLine.ToString(), "OK", "OK", "OK", "3"), "Uwaga zamknięty projekt");
            // Two rows on the same line, the first with 7 elements and the second with 3.
            Assert.Equal(project + ";;" + line + ";;t;;7;Obróbka cieplna " + project + ";;" + line + ";;t;;3;Obróbka cieplna", Work(worker));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pro18ListsTheMachineGroupsLoadAndFindsTheGroupsAndCuttingListsByListOrCardNumber()
        {
            EdenHost.Connect();
            // The PKPGRUPA dictionary gets the machine groups QG1 and QG2.
            EdenHost.Execute("WITH s AS (INSERT INTO firma_slownik (kods) VALUES ('PKPGRUPA') RETURNING id) INSERT INTO firma_slownik_poz (id_firma_slownik, kods, opis) " +
                "SELECT id, g, 'Grupa ' || g FROM s, unnest(ARRAY['QG1', 'QG2']) g");
            var register = Id("INSERT INTO mg_zam_rejestry (rejestr) VALUES ('STA')");
            var project = Id("INSERT INTO produkcja.projekt (nr_projekt, nr_projekt2, rok_kal) VALUES (44, 2, 2031)");
            // List 5 names QG1 in maszyna and belongs to project 44/2; list 6 names QG2 in
            // maszyna2.
            var first = Id("INSERT INTO mg_zam_obce (id_mg_zam_rejestry, numer, rok_kal, maszyna, id_projekt) VALUES (:r, 5, 2031, 'QG1', :p)", "r", register, "p", project);
            var second = Id("INSERT INTO mg_zam_obce (id_mg_zam_rejestry, numer, rok_kal, maszyna2) VALUES (:r, 6, 2031, 'QG2')", "r", register);
            // Cutting lists STA/5 (30, status 1) and STA/5A (15, status 3) belong to list 5, and
            // STA/6 (20, status 1) to list 6.
            EdenHost.Execute("INSERT INTO produkcja.urzadzenia_listy (id_mg_zam_obce, numer_listy, czas_ciecia, status) VALUES " +
                "(:a, 'STA/5/2031', 30, 1), (:a, 'STA/5A/2031', 15, 3), (:b, 'STA/6/2031', 20, 1)", "a", first, "b", second);
            var panel = M1Shipped.Open("edenpro18", "PRO18");
            // PRO18L is looked for among the child panels and then anywhere in the form's control
            // tree.
            var lists = panel.SpecChildPanel.OfType<MyControlPanel>().Concat(panel.MyForm.Controls.Cast<Control>().SelectMany(Descendants).OfType<MyControlPanel>())
                .First(p => p.Name == "PRO18L");
            // Types into the PRO18_ field, runs that field's routine 3 and returns the dialogs
            // raised.
            Func<string, string, string> enter = (field, text) =>
            {
                var box = panel.ToolStrips.SelectMany(t => t.Items.OfType<ToolStripTextBox>()).Single(i => i.Name == "PRO18_" + field);
                box.Text = text;
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, field); return true; });
                return string.Join(" | ", EdenHost.Dialogs);
            };

            // QG1 shows a load of 30, which leaves out the 15 of the status-3 list, and QG2 shows
            // 20.
            Assert.Equal("QG1;30 | QG2;20", Rows(panel, "kods", "f_obciazenie"));
            // The partial list number STA/6 narrows the groups to QG2 and the lists to STA/6/2031.
            Assert.Equal("", enter("nrlisty", "STA/6"));
            Assert.Equal("QG2;20", Rows(panel, "kods", "f_obciazenie"));
            Assert.Equal("STA/6/2031", Rows(lists, "numer_listy"));
            enter("nrlisty", "");
            // Card number 44/2 finds list 5's project, hence QG1 and both of its cutting lists,
            // including the status-3 one.
            Assert.Equal("", enter("nrkarty", "44/2"));
            Assert.Equal("QG1", Rows(panel, "kods"));
            // Sorted so the check does not depend on the grid's row order.
            Assert.Equal("STA/5/2031 | STA/5A/2031", string.Join(" | ", Rows(lists, "numer_listy").Split(new[] { " | " }, StringSplitOptions.None).OrderBy(x => x)));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// Yields the control itself, then every control below it, depth first.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Descendants));
    }
}

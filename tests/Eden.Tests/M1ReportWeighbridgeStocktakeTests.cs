/*
 * Runs shipped reports against the Eden test database and checks the drawing lines they spool:
 * weighbridge tickets for shipments and receipts, an invoice-to-decree control list, a yearly
 * machine schedule and stocktake differences. Each test inserts its rows with SQL through
 * EdenHost, opens the shipped panel or tab and runs the report item, or answers the item's
 * parameter form. It then reads the spooled lines through Lines and compares the rows whose first
 * field names their band. Clearing EdenHost.Dialogs before a run matters, because Lines fails if
 * any dialog was raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 017's reports: weighbridge tickets, invoice lists, transport.</summary>
    [Collection("Eden")]
    public class M1ReportWeighbridgeStocktakeTests
    {
        /// <summary>The report's pages in order, their drawing lines without the report's name; its own form closed when asked.</summary>
        private static List<string> Lines(MyPrinter printer, bool close = false)
        {
            // Fails the test if any dialog was raised since the last clear, and joins their texts
            // into the message so the unexpected prompt shows in the failure.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Pages are taken in key order and flattened. Everything up to and including the first
            // semicolon is cut off, so "NAME;p01;x" becomes "p01;x". A line with no semicolon
            // stays whole, since IndexOf gives -1 and the cut starts at 0.
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Select(l => l.Substring(l.IndexOf(';') + 1)).ToList();
            if (close)
            {
                // The lines are already copied into the list, so disposing the report's form here
                // does not affect what is returned.
                printer.MyForm.Dispose();
            }
            return lines;
        }

        [Fact]
        public void Bocr05specdrukwGivesTheWeighingTheNextTicketNumberAndPrintsTheTicketTwice()
        {
            // Unlike the invoice and stocktake tests, this one connects without logging in a new
            // user.
            EdenHost.Connect();
            // Builds a customer, its person record and shipment 15/2026 with driver and vehicle in
            // one statement; the returned shipment id links the line inserted next.
            var wydanie = EdenHost.Scalar(
                "WITH k AS (INSERT INTO kontr (nazwa1, nazwa2, ulica, miejsce, kod, poczta) VALUES ('Cynkownia', 'Wschód', 'Polna 3', 'Zabłocie', '80-100', 'Gdańsk') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id) " +
                "INSERT INTO ocynk.oc_wydanie (id_kontr_perso, numer, rok_kal, data, kierowca, nr_rejestracyjny) SELECT id, 15, 2026, '2026-05-04', 'Jan Wóz', 'GD 12345' FROM kp RETURNING id");
            // The line weighs 900, with 20 to deduct, leaving 880 in ilosc_kg; 880 is what the
            // ticket later prints as net, not the 2200 difference of the two weighings.
            var spec = EdenHost.Scalar(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('kg') RETURNING id), s AS (INSERT INTO mg_slin (indek, nazwa) VALUES ('KR-1', 'Kratownica') RETURNING id) " +
                "INSERT INTO ocynk.oc_wydanie_spec (id_oc_wydanie, lporz, nazwa, id_mg_slin, id_mg_jmiar, ilosc, odliczyc, ilosc_kg) SELECT :w, 1, 'Kratownica ocynkowana', s.id, j.id, 900, 20, 880 FROM s, j RETURNING id",
                "w", wydanie);
            // An earlier ticket (the highest); this line weighed (empty 1 200 kg, loaded 3 400 kg) but without a ticket yet.
            EdenHost.Execute("INSERT INTO wazenia (name_table, id_table, waga_1, waga_2, kwit) SELECT 'mg_wazenia_spec', -7, 1, 2, coalesce(max(kwit), 0) + 41 FROM wazenia");
            // The expected number is computed after the +41 row, so it is one above every ticket
            // number in the table whatever earlier tests left there.
            var kwit = Convert.ToInt32(EdenHost.Scalar("SELECT max(kwit) + 1 FROM wazenia"));
            // The weighing is inserted without kwit, so the report must be the one to assign it.
            EdenHost.Execute("INSERT INTO wazenia (name_table, id_table, waga_1, waga_2, d_wazenia_1, d_wazenia_2) VALUES ('ocynk.oc_wydanie_spec', :s, 1200, 3400, '2026-05-04 08:10', '2026-05-04 09:25')", "s", spec);
            // The master panel is opened under its own login name; its form is disposed at the end
            // of the test, and the detail panel hangs off it.
            var master = M1Shipped.Open("edenkwitm1", "OCR05");
            var detail = M1Shipped.Spec(master, wydanie, "M1OCR05SPEC", "OCR05SPEC");
            EdenPanels.SelectRow(detail, "id", spec);
            // Clears dialogs raised while opening the panels, so the check in Lines sees only
            // those of the report run.
            EdenHost.Dialogs.Clear();

            // Passing false leaves the report form open; master.MyForm.Dispose at the end closes
            // it.
            var lines = Lines(EdenPanels.RunReportItem(detail, "M1BOCR05SPECDRUKW", false));

            // The ticket number is given once and kept in the weighing.
            Assert.Equal(kwit, Convert.ToInt32(EdenHost.Scalar("SELECT kwit FROM wazenia WHERE id_table = :s AND name_table = 'ocynk.oc_wydanie_spec'", "s", spec)));
            // Two copies, each with the ticket number, kind, document number and date, customer and address, driver and
            // vehicle, the weighings (empty first: Tara, then Brutto) and the line, the second copy below the cut line.
            foreach (var head in new[] { "STR;" + kwit + ";Verdana;10;1;", "STR;Dowód wydania;", "STR;15/2026;", "STR;04.05.2026;", "STR;Cynkownia Wschód;",
                "STR;Polna 3, Zabłocie, 80-100 Gdańsk;", "STR;Jan Wóz;", "STR;GD 12345;", "p21;;Indeks;Jm.;Tara;Brutto;Opak.;Netto;" })
            {
                // Each heading appears exactly twice, once per copy; a third match would mean an
                // extra copy or a duplicated band.
                Assert.Equal(2, lines.Count(l => l.StartsWith(head)));
            }
            // The two ticket-number lines agree in every field except one, 29 for the first copy
            // and 178 for the second.
            Assert.Equal(new[] { "STR;" + kwit + ";Verdana;10;1;0;0;0;40;29;0;", "STR;" + kwit + ";Verdana;10;1;0;0;0;40;178;0;" }, lines.Where(l => l.StartsWith("STR;" + kwit + ";")));
            // Weighing 1 is the empty 1200 kg printed as Tara and weighing 2 the loaded 3400 kg
            // printed as Brutto. Opak. and Netto come from the line's odliczyc 20 and ilosc_kg
            // 880.
            var ticket = new[]
            {
                "p03;;Pomiar 1 Data i czas: 2026-05-04 08:10:00;;;;;;",
                "p01;;Kratownica ocynkowana;kg;1200;3400;20;880;",
                "p02;;Pomiar 2 Data i czas: 2026-05-04 09:25:00;;;;;;",
            };
            // The band rows must come in this exact order per copy: first measurement time, the
            // line, second measurement time, then the same three again.
            Assert.Equal(ticket.Concat(ticket), lines.Where(l => l.StartsWith("p0")));

            // A second print keeps the number.
            lines = Lines(EdenPanels.RunReportItem(detail, "M1BOCR05SPECDRUKW", false));
            // Printing again finds the kwit already stored and prints it rather than drawing the
            // next one.
            Assert.Equal(2, lines.Count(l => l.StartsWith("STR;" + kwit + ";Verdana;10;1;")));
            // count returns a bigint, hence the long literal. Exactly one weighing holds the
            // number, so the rerun neither reused it elsewhere nor added a row.
            Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM wazenia WHERE kwit = :k", "k", kwit));
            master.MyForm.Dispose();
        }

        [Fact]
        public void Bocr05specdrukwOfALineNeverWeighedPrintsNoTicketNumberTareNilAndTheQuantityAsGross()
        {
            EdenHost.Connect();
            // A shipment with no customer, driver or vehicle, so the address and driver fields
            // have nothing to print.
            var wydanie = EdenHost.Scalar("INSERT INTO ocynk.oc_wydanie (numer, rok_kal, data) VALUES (16, 2026, '2026-05-05') RETURNING id");
            // The line weighs 75 with nothing deducted, and no wazenia row is ever inserted for
            // it.
            var spec = EdenHost.Scalar(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('kg') RETURNING id), s AS (INSERT INTO mg_slin (indek, nazwa) VALUES ('KR-2', 'Kratka') RETURNING id) " +
                "INSERT INTO ocynk.oc_wydanie_spec (id_oc_wydanie, lporz, nazwa, id_mg_slin, id_mg_jmiar, ilosc, odliczyc, ilosc_kg) SELECT :w, 1, 'Kratka', s.id, j.id, 75, 0, 75 FROM s, j RETURNING id",
                "w", wydanie);
            // A separate login name from the first test, with its own master form disposed at the
            // end.
            var master = M1Shipped.Open("edenkwit2m1", "OCR05");
            var detail = M1Shipped.Spec(master, wydanie, "M1OCR05SPEC", "OCR05SPEC");
            EdenPanels.SelectRow(detail, "id", spec);
            // Clears dialogs raised while opening, so the check in Lines sees only those of the
            // report run.
            EdenHost.Dialogs.Clear();

            // The report runs on a line with no weighing; the next checks confirm no ticket number
            // was created or drawn.
            var lines = Lines(EdenPanels.RunReportItem(detail, "M1BOCR05SPECDRUKW", false));

            // No weighing: no ticket number given or printed, no customer, no weighing times, and the line still printed on both copies.
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM wazenia WHERE id_table = :s", "s", spec));
            // The document number 16/2026 still heads both copies.
            Assert.Equal(2, lines.Count(l => l.StartsWith("STR;16/2026;")));
            // No STR line ends with either placement suffix checked here; one of them is where the
            // first test found the ticket number on the first copy.
            Assert.DoesNotContain(lines, l => l.StartsWith("STR;") && (l.EndsWith(";40;29;0;") || l.EndsWith(";30;37;0;")));
            // The measurement band still prints, with its date and time left empty.
            Assert.Equal(2, lines.Count(l => l == "p03;;Pomiar 1 Data i czas:;;;;;;"));
            // Without weighings the tare prints as 0 and the gross as the line's quantity 75.
            // Opak. is odliczyc 0 and Netto is ilosc_kg 75.
            Assert.Equal(2, lines.Count(l => l == "p01;;Kratka;kg;0;75;0;75;"));
            master.MyForm.Dispose();
        }

        [Fact]
        public void Mr07specdrukwOfAReceiptTitlesItSoWithGrossWeighedFirstAndTheSourceNumber()
        {
            EdenHost.Connect();
            // Type P makes this a receipt, titled Dowód przyjęcia below; source number 77 of 2026
            // is printed as 77/2026.
            var wazenie = EdenHost.Scalar("INSERT INTO mg_wazenia (typ, nr_zrodlowy, rok_kal, data, kierowca) VALUES ('P', 77, 2026, '2026-07-01', 'Ewa Wóz') RETURNING id");
            var spec = EdenHost.Scalar(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('kg') RETURNING id) " +
                "INSERT INTO mg_wazenia_spec (id_mg_wazenia, nazwa, id_mg_jmiar, odliczyc, ilosc_kg) SELECT :w, 'Złom stalowy', j.id, 15, 2185 FROM j RETURNING id", "w", wazenie);
            // The first weighing, 3400, is the loaded one and the second, 1200, the empty one, the
            // reverse of the shipment test.
            EdenHost.Execute("INSERT INTO wazenia (name_table, id_table, waga_1, waga_2) VALUES ('mg_wazenia_spec', :s, 3400, 1200)", "s", spec);
            var master = M1Shipped.Open("edenmr07m1", "MR07");
            var detail = M1Shipped.Spec(master, wazenie, "M1MR07SPEC", "MR07SPEC");
            EdenPanels.SelectRow(detail, "id", spec);
            // Read after opening and just before the run, over all of wazenia whatever the
            // name_table, so a higher number left by the shipment test still counts.
            var next = Convert.ToInt32(EdenHost.Scalar("SELECT coalesce(max(kwit), 0) + 1 FROM wazenia"));
            EdenHost.Dialogs.Clear();

            // The report item differs from the shipment's, but the ticket layout checked below has
            // the same bands.
            var lines = Lines(EdenPanels.RunReportItem(detail, "M1MR07SPECDRUKW", false));

            // The next ticket number, whichever table's weighing had the last one.
            var kwit = Convert.ToInt32(EdenHost.Scalar("SELECT kwit FROM wazenia WHERE id_table = :s AND name_table = 'mg_wazenia_spec'", "s", spec));
            // The receipt's weighing gets the table-wide next number, showing that numbering is
            // shared between shipment and receipt weighings.
            Assert.Equal(next, kwit);
            Assert.Equal(2, lines.Count(l => l.StartsWith("STR;" + kwit + ";Verdana;10;1;")));
            Assert.Equal(2, lines.Count(l => l.StartsWith("STR;Dowód przyjęcia;")));
            Assert.Equal(2, lines.Count(l => l.StartsWith("STR;77/2026;")));
            // For a receipt the columns swap so Brutto comes before Tara, matching the weighing
            // order.
            Assert.Equal(2, lines.Count(l => l == "p21;;Indeks;Jm.;Brutto;Tara;Opak.;Netto;"));
            // 3400 and 1200 print in weighing order under Brutto and Tara; 15 and 2185 are
            // odliczyc and ilosc_kg as inserted.
            Assert.Equal(2, lines.Count(l => l == "p01;;Złom stalowy;kg;3400;1200;15;2185;"));
            master.MyForm.Dispose();
        }

        /// <summary>The invoices of March 2026 in the books and their decrees.</summary>
        private static void AddInvoicesAndDecrees(int ksiegi)
        {
            // Inserts the FZ and FS kinds only if absent, so repeated calls and other tests in the
            // shared database do not duplicate them.
            EdenHost.Execute("INSERT INTO sl_sd (sd) SELECT v.sd FROM (VALUES ('FZ'), ('FS')) v (sd) WHERE NOT EXISTS (SELECT 1 FROM sl_sd WHERE sl_sd.sd = v.sd)");
            // March purchases 1 (decreed at its gross), 2 (decreed short by 10), 3 (April); sales 7 (decreed at its gross), 8 (not decreed).
            EdenHost.Execute(
                "WITH r AS (INSERT INTO ks_rejestry (rejestr, nazwa) VALUES ('RZ', 'Zakup krajowy') RETURNING id), " +
                "f AS (INSERT INTO ks_faz (id_ks_rejestry, id_sl_sd, ndowo, korekta, lp_fak, d_wplywu, rok_kal, mc_kal, ksiegi) " +
                "SELECT r.id, sd.id, x.lp, 'F', x.lp, '2026-03-10', 2026, x.mc, :k FROM r, sl_sd sd, (VALUES (1, 3), (2, 3), (3, 4)) x (lp, mc) WHERE sd.sd = 'FZ' RETURNING id, lp_fak) " +
                "INSERT INTO ks_faz_poz (id_ks_faz, k_netto, k_vat) SELECT f.id, x.netto, x.vat FROM f JOIN (VALUES (1, 100.00, 23.00), (2, 40.00, 9.20), (2, 0.80, 0.00), (3, 10.00, 2.30)) x (lp, netto, vat) ON x.lp = f.lp_fak", "k", ksiegi);
            // Sale 7 is 2 × 100.00 at 23 %, so 246.00 gross; sale 8 is 1 × 10.00, so 12.30. Both
            // are net-priced and linked through a WZ document to March of the given books.
            EdenHost.Execute(
                "WITH r AS (INSERT INTO mg_rejestry (rejestr, nazwa) VALUES ('SP1', 'Sprzedaż hurtowa') RETURNING id), " +
                "d AS (INSERT INTO mg_dowody (typdo, opera) VALUES ('WZ', '2') RETURNING id), " +
                "v AS (INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23) RETURNING id), " +
                "sp AS (INSERT INTO mg_sprzedaz (id_mg_rejestry, id_sl_sd, ndowo, rodzaj, nr_faktury, d_dowodu, netto_brutto, rok_kal, mc_kal, ksiegi) " +
                "SELECT r.id, (SELECT id FROM sl_sd WHERE sd = 'FS'), x.nr, 'F', x.nr, '2026-03-12', 'N', 2026, 3, :k FROM r, (VALUES (7), (8)) x (nr) RETURNING id, nr_faktury), " +
                "w AS (INSERT INTO mg_velsavik (id_mg_sprzedaz, id_mg_dowody, rok_kal, mc_kal, ksiegi) SELECT sp.id, d.id, 2026, 3, :k FROM sp, d RETURNING id, id_mg_sprzedaz) " +
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_sl_vat, ilosc, cena2) SELECT w.id, v.id, x.ilosc, x.cena2 FROM v, w JOIN sp ON sp.id = w.id_mg_sprzedaz " +
                "JOIN (VALUES (7, 2.000, 100.00), (8, 1.000, 10.00)) x (nr, ilosc, cena2) ON x.nr = sp.nr_faktury", "k", ksiegi);
            // Decrees match invoices by kind and number: FZ 1 for 123.00 and FZ 2 for 40.00 with
            // opera 2, FS 7 for 246.00 with opera 1. Sale 8 has none.
            EdenHost.Execute(
                "INSERT INTO ks_dekret (id_sl_sd, ndowo, konto, opera, kwota, rok_kal, mc_kal, ksiegi) SELECT sd.id, x.ndowo, x.konto, x.opera, x.kwota, 2026, 3, :k FROM sl_sd sd JOIN (VALUES " +
                "('FZ', 1, '201-1', 2, 123.00), ('FZ', 2, '201-1', 2, 40.00), ('FS', 7, '200-1', 1, 246.00)) x (sd, ndowo, konto, opera, kwota) ON x.sd = sd.sd", "k", ksiegi);
        }

        /// <summary>Runs the report of the item on the panel's shipped tab with the answers of its parameter form; its lines.</summary>
        private static List<string> Report(string panel, string item, Dictionary<string, object> variables)
        {
            // Opens the shipped tab by panel code. Lines closes the report's form and this method
            // then closes the tab's, so neither stays open for the next test.
            var tab = M1Shipped.Tab(panel);
            var lines = Lines(M1Shipped.Report(tab, item, variables), true);
            tab.MyForm.Dispose();
            return lines;
        }

        /// <summary>Prints the stocktake differences of the row whose id is given on the shipped differences panel; its lines.</summary>
        private static List<string> Mi04dru01(object roznice)
        {
            // Opens the stocktake differences tab, runs the print on the row whose id matches, and
            // closes the tab; the report's own form is left to the caller.
            var panel = M1Shipped.Tab("MI04");
            EdenPanels.SelectRow(panel, "id", roznice);
            var lines = Lines(EdenPanels.RunReportItem(panel, "M1MI04DRU01", false));
            panel.MyForm.Dispose();
            return lines;
        }

        /// <summary>
        /// The books number is passed in so each test's invoices stay apart from the other test's
        /// in the shared database.
        /// </summary>
        private static List<string> RunFasf03(int ksiegi, bool onlyErrors)
        {
            // March 2026 of the given books, with zakres set from onlyErrors. The four account
            // fields are passed as text exactly as given.
            return Report("SR01", "M1FASF03", new Dictionary<string, object>
            {
                ["rokKala"] = 2026, ["mcKala"] = 3, ["ksiegia"] = ksiegi, ["zakres"] = onlyErrors,
                ["swz_wn"] = "20", ["swz_ma"] = "9|22", ["zwz_wn"] = ".", ["zwz_ma"] = "20",
            });
        }

        [Fact]
        public void Fasf03ListsTheMonthsInvoicesWhoseGrossDiffersFromTheirDecreesByKindAndRegister()
        {
            // A fresh user logs in first, then books 3 are filled so only this test's invoices
            // fall in them.
            EdenHost.LogInNewUser("edenfasf03", "Fiona Faktur", "Fak#2026turM1", "Firma Fakturowa", "Gdańsk", "DEM", 1);
            AddInvoicesAndDecrees(3);

            // Purchase 2 is 40.00 + 9.20 + 0.80 + 0.00 = 50.00 gross but decreed at 40.00, so it
            // is listed. Sale 8, at 12.30, has no decree at all. Purchase 1 and sale 7 match and
            // are left out, and purchase 3 is dated April. The overall total is 12.30 + 50.00 =
            // 62.30.
            var lines = RunFasf03(3, true);

            Assert.Contains(lines, line => line.StartsWith("STR;Raport kontrolny dekretacji faktur;"));
            // Only the faults: the sale not decreed, the purchase decreed short; a total for each kind and register, and overall.
            Assert.Equal(new[]
            {
                "p01;S;SP1;Sprzedaż hurtowa;F;8;2026-03-12 00:00:00;FS;8;;;12.30;0.0;0.0;",
                "p02;S;SP1;;;;;;;;;12.30;0.0;0.0;",
                "p01;Z;RZ;Zakup krajowy;F;2;2026-03-10 00:00:00;FZ;2;FZ;2;50.00;0;40.00;",
                "p02;Z;RZ;;;;;;;;;50.00;0;40.00;",
                "p03;;;Razem;;;;;;;;62.30;0.0;40.00;",
            }, lines.Where(line => line.StartsWith("p0")));
        }

        [Fact]
        public void Fasf03OfAllInvoicesAlsoListsTheMonthsDecreedOnes()
        {
            // Books 4 keep these invoices apart from the ones the previous test put into books 3.
            EdenHost.LogInNewUser("edenfasf03b", "Fiona Faktur", "Fak#2026turM1", "Firma Fakturowa", "Gdańsk", "DEM", 1);
            AddInvoicesAndDecrees(4);

            // With zakres false the matching invoices are listed too. The sales total is 246.00 +
            // 12.30 = 258.30 and the purchases total 123.00 + 50.00 = 173.00, decreed 163.00. The
            // overall gross is 431.30.
            var lines = RunFasf03(4, false);

            // The sale's decree, opera 1, fills the first decree column and the purchases', opera
            // 2, the second; April's purchase 3 is still absent.
            Assert.Equal(new[]
            {
                "p01;S;SP1;Sprzedaż hurtowa;F;7;2026-03-12 00:00:00;FS;7;FS;7;246.00;246.00;0;",
                "p01;S;SP1;Sprzedaż hurtowa;F;8;2026-03-12 00:00:00;FS;8;;;12.30;0.0;0.0;",
                "p02;S;SP1;;;;;;;;;258.30;246.00;0.0;",
                "p01;Z;RZ;Zakup krajowy;F;1;2026-03-10 00:00:00;FZ;1;FZ;1;123.00;0;123.00;",
                "p01;Z;RZ;Zakup krajowy;F;2;2026-03-10 00:00:00;FZ;2;FZ;2;50.00;0;40.00;",
                "p02;Z;RZ;;;;;;;;;173.00;0;163.00;",
                "p03;;;Razem;;;;;;;;431.30;246.00;163.00;",
            }, lines.Where(line => line.StartsWith("p0")));
        }

        [Fact]
        public void SitharmupSchedulesTheChosenYearsEntriesOfEachMachineByMonthWithTheInspectionsDoneOrNot()
        {
            // A fresh user logs in before the machine data is inserted, as in the other schedule
            // test.
            EdenHost.LogInNewUser("edenharmup", "Henryk Harmonogram", "Har#2026monM1", "Firma Sprzętowa", "Gdańsk", "DEM", 1);
            // Machines of an inspected category (S) and one of another category, their entries of 2025 and one of 2026.
            EdenHost.Execute(
                "WITH k AS (INSERT INTO zallelor_slkatsprz (kods) VALUES ('S'), ('T') RETURNING id, kods), " +
                "g AS (INSERT INTO zallelor_slgrsprz (id_zallelor_slkatsprz, kods) SELECT id, kods FROM k RETURNING id, kods), " +
                "s AS (INSERT INTO zallelor_slsprz (id_zallelor_slgrsprz, kods) SELECT id, kods FROM g RETURNING id, kods), " +
                "m AS (INSERT INTO zallelor_slurz (opis, nr_rejestracyjny, id_zallelor_slsprz) SELECT v.opis, v.nr, s.id FROM s JOIN (VALUES " +
                "('Koparka', 'GD 1001', 'S'), ('Ładowarka', 'GD 1002', 'S'), ('Ciągnik', 'GD 2002', 'T')) v (opis, nr, kods) ON v.kods = s.kods RETURNING id, nr_rejestracyjny), " +
                "u AS (INSERT INTO zallelor_ubezpieczenia (id_zallelor_slurz, rodzaj, data_do, opis) SELECT m.id, v.rodzaj, v.data_do, v.opis FROM m JOIN (VALUES " +
                "('GD 1001', 'S', '2025-03-15'::date, 'po remoncie'), ('GD 1001', 'A', '2025-03-20', NULL), ('GD 1002', 'S', '2025-07-10', NULL), " +
                "('GD 2002', 'UOC', '2025-05-31', 'polisa 7'), ('GD 2002', 'P', '2026-02-28', NULL)) v (nr, rodzaj, data_do, opis) ON v.nr = m.nr_rejestracyjny RETURNING id, data_do) " +
                "INSERT INTO zallelor_ubezpieczenia_spec (id_zallelor_ubezpieczenia, lporz, opis, data_b) SELECT u.id, v.lporz, v.opis, v.data_b FROM u JOIN (VALUES " +
                "('2025-03-15'::date, 1, 'hamulce', '2025-03-14'::date), ('2025-03-15', 2, 'olej', '2025-03-14'), ('2025-07-10', 1, 'hamulce', NULL)) v (data_do, lporz, opis, data_b) ON v.data_do = u.data_do");

            // Asks for 2025 without signatures, so only entries dated in 2025 become cells and no
            // p02 block follows.
            var lines = Report("PKPS09", "M1SITHARMUP", new Dictionary<string, object> { ["a_rok"] = 2025, ["d_podpisy"] = false });

            // The year in the title comes from the a_rok answer.
            Assert.Contains(lines, line => line.StartsWith("STR;Harmonogram na rok 2025;"));
            // A row a machine and kind, the entry in its month's column: the date, or for an inspected
            // category whether all its checks are done (Wykonany) or not (X), a breakdown as such; the 2026 entry left out.
            Assert.Equal(new[]
            {
                "p01;1;Ciągnik;GD 2002;;;;;31.05.25;;;;;;;;polisa 7;;",
                "p01;2;Koparka;GD 1001;;;Awaria;;;;;;;;;;;;",
                "p01;3;Koparka;GD 1001;;;Wykonany;;;;;;;;;;po remoncie;;",
                "p01;4;Ładowarka;GD 1002;;;;;;;X;;;;;;;;",
            }, lines.Where(line => line.StartsWith("p01;")));
        }

        [Fact]
        public void SitharmupWithSignaturesAskedEndsWithTheSignatureBlock()
        {
            // A fresh user logs in before the machine data is inserted, as in the previous
            // schedule test.
            EdenHost.LogInNewUser("edenharmup2", "Henryk Harmonogram", "Har#2026monM1", "Firma Sprzętowa", "Gdańsk", "DEM", 1);
            // This machine has no category, group or equipment link, yet its entry is still
            // scheduled.
            EdenHost.Execute("WITH m AS (INSERT INTO zallelor_slurz (opis, nr_rejestracyjny) VALUES ('Wywrotka', 'GD 3003') RETURNING id) " +
                "INSERT INTO zallelor_ubezpieczenia (id_zallelor_slurz, rodzaj, data_do) SELECT id, 'UAC', '2024-09-01' FROM m");

            // With d_podpisy true the p02 signature rows follow the machine rows.
            var lines = Report("PKPS09", "M1SITHARMUP", new Dictionary<string, object> { ["a_rok"] = 2024, ["d_podpisy"] = true });

            // The entry of 1 September 2024 lands in the ninth month column as 01.09.24, and the
            // three p02 rows follow it.
            Assert.Equal(new[]
            {
                "p01;1;Wywrotka;GD 3003;;;;;;;;;01.09.24;;;;;;",
                "p02;;;;Opracował;;;;;;;;;;Zatwierdził;;;;;",
                "p02;;;;...............;;;;;;;;;;.................;;;;;",
                "p02;;;;data, podpis;;;;;;;;;;data, podpis;;;;;",
            }, lines.Where(line => line.StartsWith("p01;") || line.StartsWith("p02;")));
        }

        [Fact]
        public void Mi04dru01PrintsTheStocktakeDifferencesAsSurplusesAndShortagesWithTheirValuesAndTotals()
        {
            // A fresh user logs in before the warehouse, count group and differences row are
            // inserted.
            EdenHost.LogInNewUser("edenmi04", "Ilona Inwentarz", "Inw#2026entM1", "Firma Magazynowa", "Gdańsk", "DEM", 1);
            // The group carries the stocktake date 30.06.2026 shown in the title, and the
            // committee names printed in the s01 line; the returned id selects the row to print.
            var roznice = EdenHost.Scalar(
                "WITH m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M02', 'Magazyn części') RETURNING id), " +
                "g AS (INSERT INTO mg_grupy_inw (id_mg_magazyny, d_inw, d_spisu_od, d_spisu_do, przewodniczacy, czlonek1, os_materialna, rodzaj) " +
                "SELECT id, '2026-06-30', '2026-06-29', '2026-06-30', 'Jan Prezes', 'Ola Spis', 'Piotr Magazynier', 'roczna' FROM m RETURNING id) " +
                "INSERT INTO mg_roznice_inw (id_mg_grupy_inw) SELECT id FROM g RETURNING id");
            // P-2 is inserted first but has lporz 2; the print orders by lporz. F-1 counts 5
            // against 3 on the books, so it is 2 over. P-2 counts 7 against 10, so it is 3 short.
            EdenHost.Execute(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('szt') RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) SELECT v.indek, v.nazwa, j.id FROM j, (VALUES ('F-1', 'Filtr'), ('P-2', 'Pasek')) v (indek, nazwa) RETURNING id, indek) " +
                "INSERT INTO mg_rinw_poz (id_mg_roznice_inw, lporz, id_mg_slin, i_spisana, i_kartotek, i_roznic, cena) " +
                "SELECT :r, v.lporz, s.id, v.spis, v.kart, v.spis - v.kart, v.cena FROM s JOIN (VALUES " +
                "('P-2', 2, 7.000, 10.000, 12.50), ('F-1', 1, 5.000, 3.000, 20.00)) v (indek, lporz, spis, kart, cena) ON v.indek = s.indek",
                "r", roznice);

            // Only the differences row is printed; its lines are read and the tab closed by the
            // helper.
            var lines = Mi04dru01(roznice);

            // The date in the title is the group's d_inw, written as day, month and year.
            Assert.Contains(lines, line => line.StartsWith("STR;RÓŻNICE INWENTARYZACYJNE  NA DZIEŃ 30.06.2026 r.;"));
            // The s01 line pairs the chairman, Jan Prezes, with the materially responsible person,
            // Piotr Magazynier.
            Assert.Contains("s01;;Przewodniczący:;Jan Prezes;;;Piotr Magazynier;;", lines);
            // By line number; a surplus (counted above the books) and a shortage, each at its price, and the totals.
            Assert.Equal(new[]
            {
                "p03;1;F-1;Filtr;szt;20.0000;5.000;3.000;2.000;0;",
                "p04;;;;;Wartość=;100.00;60.00;40.00;0.00;",
                "p03;2;P-2;Pasek;szt;12.5000;7.000;10.000;0;3.000;",
                "p04;;;;;Wartość=;87.50;125.00;0.00;37.50;",
                "p07;;RAZEM ILOŚĆ;;;0;12.000;13.000;2.000;3.000;",
                "p08;;RAZEM WARTOŚĆ;;;0;187.50;185.00;40.00;37.50;",
            }, lines.Where(line => line.StartsWith("p0") && !line.StartsWith("p01;") && !line.StartsWith("p02;")));
        }

        [Fact]
        public void Mi04dru01OfACountWithoutDifferencesSaysSoUnderItsHeader()
        {
            // A fresh user logs in before this group is set up, as in the other stocktake tests.
            EdenHost.LogInNewUser("edenmi04b", "Ilona Inwentarz", "Inw#2026entM1", "Firma Magazynowa", "Gdańsk", "DEM", 1);
            // The group has only a stocktake date and no committee, and no mg_rinw_poz rows are
            // added.
            var roznice = EdenHost.Scalar(
                "WITH m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M03', 'Magazyn opału') RETURNING id), " +
                "g AS (INSERT INTO mg_grupy_inw (id_mg_magazyny, d_inw) SELECT id, '2026-03-31' FROM m RETURNING id) " +
                "INSERT INTO mg_roznice_inw (id_mg_grupy_inw) SELECT id FROM g RETURNING id");

            // The print runs on a differences row that has no lines at all.
            var lines = Mi04dru01(roznice);

            // The warehouse code and name still form the header when there are no lines.
            Assert.Contains(lines, line => line.StartsWith("STR;MAGAZYN: M03 - Magazyn opału;"));
            // The empty case prints this message line in the s01 band.
            Assert.Contains("s01;;Brak różnic inwentaryzacyjnych;;;;", lines);
            // Neither item rows nor quantity totals are printed when there is nothing to list.
            Assert.DoesNotContain(lines, line => line.StartsWith("p03;") || line.StartsWith("p07;"));
        }

        [Fact]
        public void Mi04dru01OfAGroupPricedAtRetailShowsTheRetailPriceAndValuesOfItsLines()
        {
            // A fresh user logs in before the retail-priced group is set up.
            EdenHost.LogInNewUser("edenmi04c", "Ilona Inwentarz", "Inw#2026entM1", "Firma Magazynowa", "Gdańsk", "DEM", 1);
            // b_cena3 set on the group is what switches on the retail bands p05 and p06 and the
            // retail total.
            var roznice = EdenHost.Scalar(
                "WITH m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('S01', 'Sklep') RETURNING id), " +
                "g AS (INSERT INTO mg_grupy_inw (id_mg_magazyny, d_inw, b_cena3) SELECT id, '2026-09-30', true FROM m RETURNING id) " +
                "INSERT INTO mg_roznice_inw (id_mg_grupy_inw) SELECT id FROM g RETURNING id");
            // K-1 counts 8 against 10 on the books, so it is 2 short. T-2 counts 4 against 3, so
            // it is 1 over. cena3 holds each item's retail price.
            EdenHost.Execute(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('szt') RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) SELECT v.indek, v.nazwa, j.id FROM j, (VALUES ('K-1', 'Kubek'), ('T-2', 'Talerz')) v (indek, nazwa) RETURNING id, indek) " +
                "INSERT INTO mg_rinw_poz (id_mg_roznice_inw, lporz, id_mg_slin, i_spisana, i_kartotek, i_roznic, cena, cena3) " +
                "SELECT :r, v.lporz, s.id, v.spis, v.kart, v.spis - v.kart, v.cena, v.cena3 FROM s JOIN (VALUES " +
                "('K-1', 1, 8.000, 10.000, 5.00, 9.99), ('T-2', 2, 4.000, 3.000, 7.00, 6.00)) v (indek, lporz, spis, kart, cena, cena3) ON v.indek = s.indek",
                "r", roznice);

            // The print runs on the retail-priced group's differences row.
            var lines = Mi04dru01(roznice);

            // A group priced at retail shows each line's retail price and values too.
            Assert.Equal(new[]
            {
                "p03;1;K-1;Kubek;szt;5.0000;8.000;10.000;0;2.000;",
                "p04;;;;;Wartość=;40.00;50.00;0.00;10.00;",
                "p05;;;;;9.9900;8.000;10.000;0;2.000;",
                "p06;;;;;Wartość detaliczna=;79.92;99.90;0.00;19.98;",
                "p03;2;T-2;Talerz;szt;7.0000;4.000;3.000;1.000;0;",
                "p04;;;;;Wartość=;28.00;21.00;7.00;0.00;",
                "p05;;;;;6.0000;4.000;3.000;1.000;0;",
                "p06;;;;;Wartość detaliczna=;24.00;18.00;6.00;0.00;",
            }, lines.Where(line => line.StartsWith("p03;") || line.StartsWith("p04;") || line.StartsWith("p05;") || line.StartsWith("p06;")));
            // 79.92 + 24.00 = 103.92 and 99.90 + 18.00 = 117.90. The surplus is T-2's 1 × 6.00 and
            // the shortage K-1's 2 × 9.99 = 19.98.
            Assert.Contains("p08;;RAZEM WARTOŚĆ W CENACH DETALICZNYCH;;;0;103.92;117.90;6.00;19.98;", lines);
        }
    }
}

/*
 * Runs stock and invoice report items on the shipped M1 panels and checks what they print or send.
 * Each fact logs in through LogIn first, then seeds PostgreSQL rows with one statement of chained
 * data-modifying CTEs, so every id the later rows need comes from the RETURNING clauses of the
 * same statement. The report then runs, and its spooler lines are compared field by field. Each
 * line has the form report name, row code, then semicolon-joined fields. Lines wraps a report run:
 * it fails on any dialog, flattens the spooler pages in key order, and disposes the printer's
 * form. The two mail facts point a register's mail account at a loopback TcpListener, and SmtpOnce
 * answers a single SMTP session on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 017's stock and invoice jobs, started by their items on the shipped M1 panels.</summary>
    [Collection("Eden")]
    public class M1ReportStockTests
    {
        /// <summary>
        /// Every fact logs in under this one login through LogIn, so panels open with this user's
        /// settings.
        /// </summary>
        private const string Login = "edenrapm1s";
        /// <summary>
        /// Given to LogIn together with Login.
        /// </summary>
        private const string Password = "Mag#2026stanyM1";

        /// <summary>
        /// Builds the selection of a period of 2026 in book 1. Keys ending in "a" hold the start
        /// and keys ending in "b" hold the end, and the calendar year and month repeat the
        /// accounting ones. Months(3, 4), for example, selects March through April.
        /// </summary>
        private static Dictionary<string, object> Months(int from, int to) => new Dictionary<string, object>
        {
            ["roka"] = 2026, ["mca"] = from, ["rokKala"] = 2026, ["mcKala"] = from, ["ksiegia"] = 1,
            ["rokb"] = 2026, ["mcb"] = to, ["rokKalb"] = 2026, ["mcKalb"] = to, ["ksiegib"] = 1,
        };

        /// <summary>
        /// Must run before M1Shipped.Tab so that the panel opens for this user.
        /// </summary>
        private static void LogIn() => EdenHost.LogInNewUser(Login, "Marek Magazyn", Password, "Firma Magazynowa", "Gdańsk", "DEM", 1);

        /// <summary>Runs the report of the panel's item; its drawing lines, the program having opened no dialog.</summary>
        private static List<string> Lines(MyControlPanel panel, string item, Dictionary<string, object> variables)
        {
            // The variables stand in for the values the report's selection would otherwise ask
            // for.
            var printer = M1Shipped.Report(panel, item, variables);
            // The failure message lists the dialogs, so a run that stopped on a question or error
            // shows why.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The spooler holds lines per key, so ordering by key puts the pages back in sequence
            // before they are flattened into one list.
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            // ToList has already copied the lines, so disposing the printer's form afterwards does
            // not touch the result.
            printer.MyForm.Dispose();
            return lines;
        }

        [Fact]
        public void MgobrotynrsTotalsTheIssuesOfTheMonthsBySerialAndItemAtRoundedLineValues()
        {
            LogIn();
            var panel = M1Shipped.Tab("M1MAGAZYNY");
            // Issues (opera 2) of March to May, one a line: serial, item, month, number, line account, quantity, price; and a receipt.
            EdenHost.Execute(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('szt') RETURNING id), " +
                "m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('NRS', 'Magazyn główny') RETURNING id), " +
                "t AS (INSERT INTO mg_dowody (typdo, opera) VALUES ('WZ', '2') RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) SELECT x, x, j.id FROM j, (VALUES ('PIL-1'), ('KAB-2')) v (x) RETURNING id, indek), " +
                "v (opera, serial, indek, mc, numer, konto, ilosc, cena0) AS (VALUES ('2', 'SN-1', 'PIL-1', 3, 10, NULL, 2.000, 100.00), ('2', 'SN-1', 'KAB-2', 3, 10, NULL, 3.000, 0.33), " +
                "('2', 'SN-1', 'PIL-1', 4, 12, '732', 1.000, 100.00), ('2', 'SN-2', 'PIL-1', 4, 13, NULL, 1.000, 90.00), " +
                "('1', 'SN-1', 'PIL-1', 3, 14, NULL, 50.000, 1.00), ('2', 'SN-1', 'PIL-1', 5, 15, NULL, 9.000, 1.00)), " +
                "d AS (INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, rok_kal, mc_kal, ksiegi, numer, data, konto) " +
                "SELECT DISTINCT m.id, t.id, v.opera, 2026, v.mc, 1, v.numer, make_date(2026, v.mc, v.numer % 28), '731' FROM m, t, v RETURNING id, numer) " +
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, nr_seryjny, konto, ilosc, cena0) " +
                "SELECT d.id, s.id, v.serial, v.konto, v.ilosc, v.cena0 FROM v JOIN d ON d.numer = v.numer JOIN s ON s.indek = v.indek");
            // March to April leaves out the May issue (number 15), and the receipt (opera 1,
            // number 14) is not an issue. The documents are seeded with account 731, so the lines
            // with a NULL account print 731, while number 12's line prints its own 732.
            var variables = Months(3, 4);
            // Limits the report to the warehouse seeded here, so rows left by other facts under
            // the same login do not enter the totals.
            variables["WarSelekt"] = "magazyn = 'NRS'";
            // With pozycje true, each document line is printed under its serial and item, and an
            // item of several lines gets a p02 subtotal.
            variables["pozycje"] = true;

            // The worked totals are as follows. KAB-2 is 3 × 0.33 = 0.99. SN-1's PIL-1 lines give
            // 200.00 + 100.00 = 300.00, so SN-1 totals 300.99. SN-2 totals 90.00, and the grand
            // total is 300.99 + 90.00 = 390.99.
            var lines = Lines(panel, "M1MGOBROTYNRS", variables);

            // The STR line carries the report's title.
            Assert.Contains(lines, line => line.StartsWith("MGOBROTYNRS;STR;Raport obrotów wg nr_seryjny;"));
            // March and April issues only, by serial then item; an item of one line gets no
            // subtotal, a serial its total; the line account before the document's.
            Assert.Equal(new[]
            {
                "MGOBROTYNRS;p01;SN-1;KAB-2;szt;2026;3;NRS;WZ;10;731;3.000;0.33;0.99;",
                "MGOBROTYNRS;p02;.;;;;;;;;;;;;",
                "MGOBROTYNRS;p01;SN-1;PIL-1;szt;2026;3;NRS;WZ;10;731;2.000;100.00;200.00;",
                "MGOBROTYNRS;p01;SN-1;PIL-1;szt;2026;4;NRS;WZ;12;732;1.000;100.00;100.00;",
                "MGOBROTYNRS;p02;SN-1;PIL-1;szt;;;;;;;3.000;;300.00;",
                "MGOBROTYNRS;p03;SN-1;===;;;;;;;;;;300.99;",
                "MGOBROTYNRS;p01;SN-2;PIL-1;szt;2026;4;NRS;WZ;13;731;1.000;90.00;90.00;",
                "MGOBROTYNRS;p02;.;;;;;;;;;;;;",
                "MGOBROTYNRS;p03;SN-2;===;;;;;;;;;;90.00;",
                "MGOBROTYNRS;p03;Razem;;;;;;;;;;;390.99;",
            }, lines.Where(line => line.StartsWith("MGOBROTYNRS;p0")));

            // Without the documents' lines: one line an item, the serials' and the grand totals.
            variables["pozycje"] = false;
            // Running again with the same variables, now with pozycje false, shows that the
            // quantities and values are the same aggregates without the dated document fields.
            Assert.Equal(new[]
            {
                "MGOBROTYNRS;p01;SN-1;KAB-2;szt;;;;;;;3.000;;0.99;",
                "MGOBROTYNRS;p01;SN-1;PIL-1;szt;;;;;;;3.000;;300.00;",
                "MGOBROTYNRS;p03;SN-1;===;;;;;;;;;;300.99;",
                "MGOBROTYNRS;p01;SN-2;PIL-1;szt;;;;;;;1.000;;90.00;",
                "MGOBROTYNRS;p03;SN-2;===;;;;;;;;;;90.00;",
                "MGOBROTYNRS;p03;Razem;;;;;;;;;;;390.99;",
            }, Lines(panel, "M1MGOBROTYNRS", variables).Where(line => line.StartsWith("MGOBROTYNRS;p0")));
            // Disposing the panel's form closes the tab so the next fact opens a fresh one.
            panel.MyForm.Dispose();
        }

        [Fact]
        public void MgstanzByIndexGroupsPrintsEachItemsOwnNameAndAGroupWhoseStockIsNil()
        {
            LogIn();
            var panel = M1Shipped.Tab("M1MAGAZYNY");
            // ZQ01-A received 5; ZQ02-B received 3 and issued 3, so its group (the first 4 characters) holds nothing.
            EdenHost.Execute(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('szt') RETURNING id), " +
                "m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('ZQS', 'Stany') RETURNING id), " +
                "t AS (INSERT INTO mg_dowody (typdo, opera) VALUES ('PZ', '1') RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) SELECT v.i, v.n, j.id FROM j, (VALUES ('ZQ01-A', 'Pozycja A'), ('ZQ02-B', 'Pozycja B')) v (i, n) RETURNING id, indek), " +
                "v (numer, opera, indek, ilosc, cena0) AS (VALUES (1, '1', 'ZQ01-A', 5.000, 2.00), (2, '1', 'ZQ02-B', 3.000, 4.00), (3, '2', 'ZQ02-B', 3.000, 4.00)), " +
                "d AS (INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, rok, mc, rok_kal, mc_kal, ksiegi, numer, data) " +
                "SELECT m.id, t.id, v.opera, 2026, 3, 2026, 3, 1, v.numer, make_date(2026, 3, v.numer) FROM m, t, v RETURNING id, numer) " +
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, lporz, ilosc, cena0) " +
                "SELECT d.id, s.id, 1, v.ilosc, v.cena0 FROM v JOIN d ON d.numer = v.numer JOIN s ON s.indek = v.indek");
            // March only, which holds all three seeded documents, dated on the 1st to the 3rd.
            var variables = Months(3, 3);
            variables["WarSelekt"] = "magazyn = 'ZQS'";
            // Groups items by the first 4 characters of their index, which puts ZQ01-A in ZQ01 and
            // ZQ02-B in ZQ02.
            variables["dl_indek2"] = 4;
            variables["zerowe"] = false;
            variables["seryjne"] = false;
            variables["drukwmc"] = false;

            // ZQ02-B received 3 and issued 3, so its group's stock is 3 − 3 = 0.
            var lines = Lines(panel, "M1MGSTANZ", variables);

            // An item row (p01) carries the full index and that item's own name.
            Assert.Contains(lines, line => line.StartsWith("MGSTANZ;p01;ZQ01-A;Pozycja A;"));
            // The group row (p02) carries the 4-character group, here printed with its item's name
            // even though the stock is nil.
            Assert.Contains(lines, line => line.StartsWith("MGSTANZ;p02;ZQ02;Pozycja B;"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void MgbezruchListsTheStockOfEachPriceWithoutMovementInThePeriodByWarehouseWithTotals()
        {
            LogIn();
            var panel = M1Shipped.Tab("M1MAGAZYNY");
            // The first location has no rack, so coalesce gives it "A" to match the bolt in the
            // VALUES list. The second location has an empty place and rack R2, shelf S1 and P3,
            // which the expected rows print as R2-S1-P3. The documents carry only a date and a
            // number, with opera set per line.
            EdenHost.Execute(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('szt') RETURNING id), " +
                "l AS (INSERT INTO mg_lokalizacja (miejsce, opis, regal, sektor, polka) VALUES ('A-01', 'hala', NULL, NULL, NULL), ('', NULL, 'R2', 'S1', 'P3') RETURNING id, coalesce(regal, 'A') r), " +
                "m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('BZ1', 'Główny'), ('BZ2', 'Boczny') RETURNING id, magazyn), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, indek_eto, id_mg_jmiar, id_mg_lokalizacja) SELECT v.i, v.n, v.e, j.id, l.id FROM j, l, (VALUES " +
                "('SRUBA', 'Śruba', 'E-7', 'A'), ('NAKR', 'Nakrętka', NULL, 'R2'), ('PODK', 'Podkładka', NULL, 'R2')) v (i, n, e, r) WHERE l.r = v.r RETURNING id, indek), " +
                "d AS (INSERT INTO mg_velsavik (id_mg_magazyny, data, numer) SELECT m.id, v.data::date, v.n FROM m, (VALUES " +
                "('BZ1', '2026-01-10', 1), ('BZ1', '2026-02-01', 2), ('BZ1', '2026-04-01', 3), ('BZ1', '2026-03-15', 4), ('BZ2', '2026-02-10', 5)) v (mag, data, n) WHERE m.magazyn = v.mag RETURNING id, numer) " +
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, opera, ilosc, cena0) SELECT d.id, s.id, v.o, v.il, v.c FROM d, s, (VALUES " +
                "(1, 'SRUBA', '1', 10.000, 2.50), (2, 'SRUBA', '2', 4.000, 2.50), (1, 'NAKR', '1', 5.000, 1.00), (3, 'NAKR', '2', 1.000, 1.00), " +
                "(1, 'PODK', '1', 100.000, 0.10), (2, 'PODK', '2', 100.000, 0.10), (4, 'SRUBA', '1', 2.000, 3.00), " +
                "(5, 'SRUBA', '1', 1.000, 2.50), (5, 'NAKR', '1', 3.000, 1.00)) v (n, i, o, il, c) WHERE d.numer = v.n AND s.indek = v.i");

            // Checks the period from 1 March to 1 June across both BZ warehouses. Both dates are
            // given, and an empty end is the error the next fact checks.
            var lines = Lines(panel, "M1MGBEZRUCH", new Dictionary<string, object> { ["data_od"] = "2026-03-01", ["data_do"] = "2026-06-01", ["WarSelekt"] = "magazyn LIKE 'BZ%'" });

            // The STR line carries the report's title.
            Assert.Contains(lines, line => line.StartsWith("MGBEZRUCH;STR;Towar niewykazujący ruchu;"));
            // Stock of each price unmoved from 1 March to 1 June (not BZ1's nut moved in April, the
            // washers issued to nil, the bolts bought at 3.00 in March); second index, place or shelf.
            Assert.Equal(new[]
            {
                "MGBEZRUCH;P01;BZ1;SRUBA;szt;Śruba\n;2.50;6.000;15.00;2026-01-10 00:00:00;2026-02-01 00:00:00;A-01 - hala;",
                "MGBEZRUCH;p01;;;;E-7 ;;;;;;;",
                "MGBEZRUCH;p02;;Razem magazyn BZ1 Główny;;;;6.000;15.00;;;;",
                "MGBEZRUCH;p01;BZ2;NAKR;szt;Nakrętka;1.00;3.000;3.00;2026-02-10 00:00:00;;R2-S1-P3;",
                "MGBEZRUCH;P01;BZ2;SRUBA;szt;Śruba\n;2.50;1.000;2.50;2026-02-10 00:00:00;;A-01 - hala;",
                "MGBEZRUCH;p01;;;;E-7 ;;;;;;;",
                "MGBEZRUCH;p02;;Razem magazyn BZ2 Boczny;;;;4.000;5.50;;;;",
                "MGBEZRUCH;p03;;Razem firma:;;;;10.000;20.50;;;;",
            }, lines.Where(line => line.StartsWith("MGBEZRUCH;p0", StringComparison.OrdinalIgnoreCase)));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// Leaves the end of the period empty to show that the report stops before drawing
        /// anything.
        /// </summary>
        [Fact]
        public void MgbezruchWithoutTheEndOfThePeriodAsksForItAndDrawsNoLines()
        {
            LogIn();
            var panel = M1Shipped.Tab("M1MAGAZYNY");

            // Report is called directly rather than through Lines, because Lines fails on any
            // dialog and this run is expected to open one.
            var printer = M1Shipped.Report(panel, "M1MGBEZRUCH", new Dictionary<string, object> { ["data_od"] = "2026-03-01", ["data_do"] = "" });

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            // Exactly one dialog, and it must ask for the "no movement until" bound.
            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("Należy określić w selekcji 'Brak ruchu do'"), dialogs);
            // Only absence matters here, so the spooler is searched without ordering. The
            // comparison ignores case because item rows may use P01.
            Assert.DoesNotContain(printer.myImage.Spooler.SelectMany(p => p.Value), line => line.StartsWith("MGBEZRUCH;p0", StringComparison.OrdinalIgnoreCase));
            // Both forms are disposed: the printer's, which Lines would otherwise have closed, and
            // the panel's.
            printer.MyForm.Dispose();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void MgkprkmgListsTheItemsWhoseBatchStockAtTheMonthsEndDiffersFromTheirStockCard()
        {
            LogIn();
            var panel = M1Shipped.Tab("M1MAGAZYNY");
            // Document 1 (opera 1, February) receives 13 of wire and 4 of mesh, and document 2
            // (opera 2, April) issues 3 of wire. The CASE records the wire's batch stock as 10,
            // and the mesh batch holds its 4. The nails get a card only, with 2 received in
            // January and no batch.
            EdenHost.Execute(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('kg') RETURNING id), " +
                "m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('KPR', 'Główny') RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) SELECT v.i, v.n, j.id FROM j, (VALUES ('DRUT', 'Drut'), ('SIATKA', 'Siatka'), ('GWOZDZ', 'Gwóźdź')) v (i, n) RETURNING id, indek), " +
                "d AS (INSERT INTO mg_velsavik (id_mg_magazyny, opera, rok, mc, ksiegi, numer) SELECT m.id, v.o, 2026, v.mc, 1, v.n FROM m, (VALUES ('1', 2, 1), ('2', 4, 2)) v (o, mc, n) RETURNING id, numer), " +
                "p AS (INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, ilosc, cena0) SELECT d.id, s.id, v.il, v.c FROM d, s, (VALUES " +
                "(1, 'DRUT', 13.000, 2.00), (1, 'SIATKA', 4.000, 5.00), (2, 'DRUT', 3.000, 2.00)) v (n, i, il, c) WHERE d.numer = v.n AND s.indek = v.i RETURNING id, id_mg_velsavik, id_mg_slin, ilosc), " +
                "b AS (INSERT INTO mg_kpr (id_mg_velsavik_pozycje, opera, stan) SELECT p.id, '1', CASE WHEN p.ilosc = 13 THEN 10.000 ELSE p.ilosc END FROM p JOIN d ON d.id = p.id_mg_velsavik WHERE d.numer = 1), " +
                "k AS (INSERT INTO mg_kmg (id_mg_magazyny, id_mg_slin, cena0, rok, ksiegi) SELECT m.id, s.id, 1.00, 2026, 1 FROM m, s WHERE s.indek = 'GWOZDZ' RETURNING id) " +
                "INSERT INTO mg_kmg_mc (id_mg_kmg, mc, mc_przychody_ilosc) SELECT id, 1, 2.000 FROM k");
            // The documents' lines made the wire's and the mesh's cards; the mesh's card holds more than its documents.
            EdenHost.Execute("INSERT INTO mg_kmg_mc (id_mg_kmg, mc, mc_przychody_ilosc, mc_rozchody_ilosc) SELECT k.id, v.mc, v.p, v.r FROM mg_kmg k JOIN mg_slin s ON s.id = k.id_mg_slin " +
                "JOIN mg_magazyny m ON m.id = k.id_mg_magazyny AND m.magazyn = 'KPR', (VALUES (3, 2.000, 1.000), (4, 0.000, 9.000)) v (mc, p, r) WHERE s.indek = 'SIATKA'");

            // The mesh's card adds March (+2, −1) to its 4 from February, which makes 5 at March's
            // end. April's 9 issued lie after the period.
            var variables = Months(3, 3);
            variables["WarSelekt"] = "magazyn = 'KPR'";
            // The expected rows work out as follows. The nails show 0 in batches against 2 on the
            // card, and the mesh shows 4 against 5. The totals are 13 + 4 + 0 = 17 in batches and
            // 13 + 5 + 2 = 20 on cards, a difference of 3.
            var lines = Lines(panel, "M1MGKPRKMG", variables);

            Assert.Contains(lines, line => line.StartsWith("MGKPRKMG;STR;Statystyka kartotek magazynowych;"));
            // By default only disagreeing items (the wire's 10 in batches + 3 issued in April match
            // its card at March's end); the totals count every item.
            Assert.Equal(new[]
            {
                "MGKPRKMG;p01;KPR;GWOZDZ;Gwóźdź;kg;1.00;0.00;2.000;2.000;",
                "MGKPRKMG;p01;KPR;SIATKA;Siatka;kg;5.00;4.000;5.000;1.000;",
                "MGKPRKMG;p02;KPR;;Razem;;;17.000;20.000;3.000;",
                "MGKPRKMG;p03;;;OGÓŁEM;;;17.000;20.000;3.000;",
            }, lines.Where(line => line.StartsWith("MGKPRKMG;p0")));

            // All items: the agreeing wire too.
            variables["bledy"] = false;
            // With bledy false the wire appears too, at 10 + 3 = 13 on both sides with a
            // difference of 0.
            Assert.Contains("MGKPRKMG;p01;KPR;DRUT;Drut;kg;2.00;13.000;13.000;0.000;", Lines(panel, "M1MGKPRKMG", variables));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void MgbilansoSubtotalsAnItemAtTwoPricesInEachWarehouseByItsOwnCards()
        {
            // Logs in and opens the stock panel before the seeding below.
            LogIn();
            var panel = M1Shipped.Tab("M1MAGAZYNY");
            // One bar's opening stock at 2.00 and 3.00 in two warehouses: 1 + 1 in the first, 2 + 1 in the second.
            EdenHost.Execute(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('m') RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) SELECT 'PRET185', 'Pręt', id FROM j RETURNING id), " +
                "m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('B185', 'Pierwszy'), ('C185', 'Drugi') RETURNING id, magazyn), " +
                "v (mg, c, il) AS (VALUES ('B185', 2.00, 1.000), ('B185', 3.00, 1.000), ('C185', 2.00, 2.000), ('C185', 3.00, 1.000)), " +
                "k AS (INSERT INTO mg_kmg (id_mg_magazyny, id_mg_slin, cena0, rok, ksiegi) SELECT m.id, s.id, v.c, 2031, 1 FROM v JOIN m ON m.magazyn = v.mg, s " +
                "RETURNING id, id_mg_magazyny, cena0) " +
                "INSERT INTO mg_kmg_mc (id_mg_kmg, mc, mc_przychody_ilosc, mc_przychody_wartosc) " +
                "SELECT k.id, 0, v.il, v.il * v.c FROM k JOIN m ON m.id = k.id_mg_magazyny JOIN v ON v.mg = m.magazyn AND v.c = k.cena0");

            // The balance takes its year and book from the c-suffixed keys, and the selection is
            // on the item's index, which keeps only the bar. The seeded month 0 holds opening
            // stock. B185 gives 1 × 2.00 + 1 × 3.00 = 5.00 over 2.000, and C185 gives 2 × 2.00 + 1
            // × 3.00 = 7.00 over 3.000.
            var lines = Lines(panel, "M1MGBILANSO", new Dictionary<string, object> { ["rokKalc"] = 2031, ["ksiegic"] = 1, ["WarSelekt"] = "slin.indek = 'PRET185'" });
            // Each warehouse's item subtotal sums that warehouse's cards only.
            Assert.Equal(new[] { "MGBILANSO;p02;;;;;;2.000;5.00;", "MGBILANSO;p02;;;;;;3.000;7.00;" }, lines.Where(line => line.StartsWith("MGBILANSO;p02;")));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void WzfakturaPrintsTheInvoicesIssueDocumentWithItsCustomerLinesWeightSignaturesAndOrder()
        {
            LogIn();
            // The contractor's opis is printed as the supplier number, and the sale's konto as the
            // order number. The document kind supplies the signatures and names of the two
            // signature rows.
            var document = EdenHost.Scalar(
                "WITH k AS (INSERT INTO kontr (nazwa1, ulica, kod, poczta, nip, nr_kontr, opis) VALUES ('Hurtownia Bis', 'Długa 5', '80-001', 'Gdańsk', '5830001122', 'K-7', 'D-44') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), " +
                "t AS (INSERT INTO mg_dowody (typdo, opera, nazwa, i_podpisy, podpis1, podpis2, nazwisko1, nazwisko2, i_egzemplarzy) VALUES " +
                "('WZ', '2', 'Wydanie zewnętrzne', 2, 'Wydał', 'Odebrał', 'Jan Magazynier', 'Piotr Odbiorca', 1) RETURNING id), " +
                "m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M01', 'Magazyn główny') RETURNING id), " +
                "sp AS (INSERT INTO mg_sprzedaz (id_kontr_perso, konto) SELECT id, 'ZAM/5' FROM kp RETURNING id) " +
                "INSERT INTO mg_velsavik (id_mg_sprzedaz, id_mg_magazyny, id_mg_dowody, id_kontr_perso, numer, data, nr_dowodu, opis) " +
                "SELECT sp.id, m.id, t.id, kp.id, 12, '2026-03-05', 'FV/7/2026', 'Na budowę' FROM sp, m, t, kp RETURNING id");
            // The saw gets a customer-specific index through mg_slino. The cable's line has a
            // converted quantity, so it is linked to the kg converter, and the saw's line is not.
            // Line numbers 2 and 1 are inserted out of order.
            EdenHost.Execute(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('szt'), ('m'), ('kg') RETURNING id, jmiar), " +
                "v AS (INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23) RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, waga, id_mg_jmiar) SELECT x.i, x.i, x.w, j.id FROM j, (VALUES ('PILA$2', 1.500, 'szt'), ('KABEL', 0.200, 'm')) x (i, w, jm) WHERE j.jmiar = x.jm RETURNING id, indek), " +
                "pr AS (INSERT INTO mg_przeliczniki (id_mg_jmiar) SELECT id FROM j WHERE jmiar = 'kg' RETURNING id), " +
                "so AS (INSERT INTO mg_slino (id_kontr_perso, id_mg_slin, indeks) SELECT (SELECT id_kontr_perso FROM mg_velsavik WHERE id = :d), s.id, 'ODB-17' FROM s WHERE s.indek = 'PILA$2') " +
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, id_mg_jmiar, id_sl_vat, nazwa2, ilosc, ilosc_przel, cena0, id_mg_przeliczniki, nr_seryjny, kod_kreskowy) " +
                "SELECT :d, x.lp, s.id, j.id, v.id, x.n, x.il, x.ip, x.c, CASE WHEN x.ip > 0 THEN pr.id END, x.sn, x.kk FROM v, pr, s, j, (VALUES " +
                "(2, 'KABEL', 'm', 'Kabel YDY', 10.000, 5.000, 2.50, NULL, '590123'), (1, 'PILA$2', 'szt', 'Piła ręczna', 2.000, NULL, 100.00, 'SN-1', NULL)) " +
                "x (lp, i, jm, n, il, ip, c, sn, kk) WHERE s.indek = x.i AND j.jmiar = x.jm", "d", document);

            // The document, the current row of the invoice's documents (SR01VELSAVIK) opened below its row on the sales panel.
            var sales = M1Shipped.Tab("SR01");
            // The document's panel opens as a sub-panel under the sale that owns the issue, so it
            // is looked up through id_mg_sprzedaz.
            var panel = M1Shipped.Spec(sales, EdenHost.Scalar("SELECT id_mg_sprzedaz FROM mg_velsavik WHERE id = :d", "d", document), "M1SR01VELSAVIK", "SR01VELSAVIK");
            // The report prints the current row, so the seeded document must be selected before
            // the item runs.
            EdenPanels.SelectRow(panel, "id", document);
            // Clearing first means the check below counts only the dialogs of this report run.
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, "M1WZFAKTURA", true);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Pages are flattened in key order, as in Lines.
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            // The sales form owns the document's sub-panel, so disposing it closes both.
            sales.MyForm.Dispose();

            // The STR line carries the title with the kind and number, followed by the font and
            // page settings.
            Assert.Contains("WZFAKTURA;STR;Dokument magazynowy: WZ nr 12;Verdana;11;1;0;0;0;67.5;20;0;", lines);
            // The customer's address; lines by number with the customer's index, the cable in its
            // converted unit; quantity total, weight, the kind's signatures, supplier no., order.
            Assert.Equal(new[]
            {
                "WZFAKTURA;v02;Magazyn:;M01 - Magazyn główny;Hurtownia Bis;",
                "WZFAKTURA;v02;Data dokumentu:;2026-03-05 00:00:00;Długa 5;",
                "WZFAKTURA;v02;Nr kontrahenta:;K-7;80-001 Gdańsk;",
                "WZFAKTURA;v02;Nr faktury:;FV/7/2026;5830001122;",
                "WZFAKTURA;v02;;;;",
                "WZFAKTURA;v02;Opis:;Na budowę;;",
                "WZFAKTURA;p03;1;PILA;ODB-17;Piła ręczna;szt;2.000;100.00;200.00;SN-1;;",
                "WZFAKTURA;p03;2;KABEL;;Kabel YDY;kg;5.000;2.50;12.50;;590123;",
                "WZFAKTURA;p04;;;;Razem;;7.000;",
                "WZFAKTURA;q04;Waga towaru: 4.00 kg;;;;",
                "WZFAKTURA;q02;Wydał;Odebrał;",
                "WZFAKTURA;q02;Jan Magazynier;Piotr Odbiorca;",
                "WZFAKTURA;q02;Podpis i data;Podpis i data;",
                "WZFAKTURA;q05;Nr dostawcy:;D-44;",
                "WZFAKTURA;q05;Nr zamówienia:;ZAM/5;",
            }, lines.Where(line => new[] { ";v", ";q", ";p03", ";p04" }.Any(row => line.StartsWith("WZFAKTURA" + row))));
        }

        /// <summary>
        /// Checks that the invoice's PDF is mailed through the register's own server, here the fake
        /// one below.
        /// </summary>
        [Fact]
        public void TbrapgfakturartfmMailsTheInvoicesPdfToTheCustomersActiveEInvoiceContactsThroughTheRegistersServer()
        {
            // Port 0 lets the system choose a free port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            // The listener must be started before its port is read and written into email_config.
            listener.Start();
            try
            {
                LogIn();
                // Of the contacts seeded here, only two belong to the invoice's contractor and are
                // at once e-invoice, active and with an address. The rest fail on one of these, or
                // belong to the other contractor, and must not be mailed.
                var invoice = Convert.ToInt64(EdenHost.Scalar(
                    "WITH k AS (INSERT INTO kontr (skrot) VALUES ('Odbiorca'), ('Obcy') RETURNING id, skrot), " +
                    "c AS (INSERT INTO kontr_os_kontakt (id_kontr, email, efaktura, kontakt_aktyw) SELECT k.id, v.email, v.ef, v.akt FROM k JOIN (VALUES " +
                    "('Odbiorca', 'ksiegowa@odbiorca.example', true, true), ('Odbiorca', 'szef@odbiorca.example', true, true), ('Odbiorca', 'stara@odbiorca.example', true, false), " +
                    "('Odbiorca', 'handel@odbiorca.example', false, true), ('Odbiorca', NULL, true, true), ('Obcy', 'obcy@obcy.example', true, true)) v (skrot, email, ef, akt) ON v.skrot = k.skrot RETURNING id), " +
                    "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k WHERE skrot = 'Odbiorca' RETURNING id), " +
                    "e AS (INSERT INTO email_config (email, password, smtp_server, smtp_port, body, title, person, reply_to) VALUES " +
                    "('faktury@firma.example', 'Tajne#1', '127.0.0.1', :port, '<p>W załączeniu faktura.</p>', 'Faktura FV/7/2026', 'Dział Faktur', 'ksiegowosc@firma.example') RETURNING id), " +
                    "r AS (INSERT INTO mg_rejestry (rejestr, id_email_config) SELECT 'FV', id FROM e RETURNING id) " +
                    "INSERT INTO mg_sprzedaz (id_mg_rejestry, id_kontr_perso, nr_faktury) SELECT r.id, kp.id, 7 FROM r, kp RETURNING id",
                    "port", ((IPEndPoint)listener.LocalEndpoint).Port));
                // The server runs on its own task so that it can accept the connection while the
                // click blocks this thread.
                var received = Task.Run(() => SmtpOnce(listener));
                // Opens the sales panel that holds the seeded invoice.
                var panel = M1Shipped.Tab("SR01");
                // The mail action acts on the selected invoice row.
                EdenPanels.SelectRow(panel, "id", invoice);
                // The panel's printer, its print not drawn: Mono's GDI+ cannot replay the EMF page
                // that MyPDF draws into a PDF (MyPDF.PdfDocPage), so the PDF is the empty temp file.
                var printer = new MyPrinter(new ColumnParams(), panel.MyForm);
                // The printer is added to the panel's form as a control before the report runs.
                panel.MyForm.Controls.Add(printer);
                // Installs this printer as the one the panel's controller uses, so the item prints
                // through it.
                panel.ControlPanelController.Algor.MyPrinter = printer;
                EdenHost.Dialogs.Clear();

                // Clicking the item runs the whole path, from printing the PDF to looking up
                // contacts, sending and logging the mail.
                EdenPanels.Click(panel, "M1TBRAPGFAKTURARTFM");

                // Waits at most 20 seconds for the session to end. On a timeout, the message shows
                // whatever the program said instead.
                Assert.True(received.Wait(TimeSpan.FromSeconds(20)), string.Join(" | ", EdenHost.Dialogs));
                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("Wiadomość została wysłana."), dialogs);
                // Logged in as the register's sender; one message to this customer's active e-invoice contacts.
                Assert.Equal("\0faktury@firma.example\0Tajne#1", received.Result.Item1);
                // The server returns the DATA text with CRLF line ends, which MimeKit parses back
                // into a message.
                var mail = MimeKit.MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(received.Result.Item2)));
                // Recipients are sorted because their order in the header is not what is checked.
                Assert.Equal(new[] { "ksiegowa@odbiorca.example", "szef@odbiorca.example" }, mail.To.Mailboxes.Select(m => m.Address).OrderBy(a => a));
                var from = mail.From.Mailboxes.Single();
                Assert.Equal("Dział Faktur|faktury@firma.example", from.Name + "|" + from.Address);
                Assert.Equal("ksiegowosc@firma.example", mail.ReplyTo.Mailboxes.Single().Address);
                Assert.Equal("Faktura FV/7/2026", mail.Subject);
                Assert.Contains("<p>W załączeniu faktura.</p>", mail.HtmlBody);
                // A single attachment, expected to carry the file name Faktura.pdf.
                var pdf = (MimeKit.MimePart)mail.Attachments.Single();
                Assert.Equal("Faktura.pdf", pdf.FileName);
                // email_sent keeps the recipients as one semicolon-joined string. Splitting and
                // re-aggregating in order makes the check independent of the order in which they
                // were joined.
                Assert.Equal("ksiegowa@odbiorca.example;szef@odbiorca.example", EdenHost.Scalar(
                    "SELECT string_agg(x, ';' ORDER BY x) FROM email_sent, unnest(string_to_array(recipient, ';')) x WHERE id_mg_sprzedaz = :id", "id", invoice));
                panel.MyForm.Dispose();
            }
            finally
            {
                // Stopped in finally so that the port is released even when an assertion fails.
                listener.Stop();
            }
        }

        [Fact]
        public void TbrapgfakturartfmOfARegisterWithoutAMailAccountSaysSoAndSendsNothing()
        {
            LogIn();
            // This register has no id_email_config, though the customer has a valid active
            // e-invoice contact.
            var invoice = Convert.ToInt64(EdenHost.Scalar(
                "WITH k AS (INSERT INTO kontr (skrot) VALUES ('Odbiorca') RETURNING id), " +
                "c AS (INSERT INTO kontr_os_kontakt (id_kontr, email, efaktura, kontakt_aktyw) SELECT id, 'ksiegowa@odbiorca.example', true, true FROM k RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), " +
                "r AS (INSERT INTO mg_rejestry (rejestr) VALUES ('FB') RETURNING id) " +
                "INSERT INTO mg_sprzedaz (id_mg_rejestry, id_kontr_perso, nr_faktury) SELECT r.id, kp.id, 8 FROM r, kp RETURNING id"));
            // Opens the sales panel that holds the new invoice.
            var panel = M1Shipped.Tab("SR01");
            // The mail action acts on the selected invoice row.
            EdenPanels.SelectRow(panel, "id", invoice);
            // Clearing first means the check below counts only this click's dialogs.
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "M1TBRAPGFAKTURARTFM");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            // A single dialog saying that no e-mail is configured.
            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("Brak skonfigurowanego E-maila"), dialogs);
            // No email_sent row may be written for the invoice when nothing was sent.
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM email_sent WHERE id_mg_sprzedaz = :id", "id", invoice)));
            panel.MyForm.Dispose();
        }

        /// <summary>A one-message SMTP server offering AUTH PLAIN: the login it was given (NUL-joined) and the message after DATA.</summary>
        internal static Tuple<string, string> SmtpOnce(TcpListener listener)
        {
            // Blocks until one client connects, and serves only that connection.
            using (var client = listener.AcceptTcpClient())
            using (var stream = client.GetStream())
            {
                // The client's commands are read a line at a time.
                var reader = new StreamReader(stream, Encoding.UTF8);
                // Replies end in CRLF as SMTP requires, carry no byte-order mark, and are flushed
                // at once, so the client sees each reply before it sends its next command.
                var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                // Stays null if the client never authenticates.
                string login = null;
                var data = new StringBuilder();
                // The greeting must come first, since the client waits for it before sending EHLO.
                writer.WriteLine("220 localhost");
                // The session ends on QUIT or when the client closes the stream, which makes
                // ReadLine return null.
                for (var line = reader.ReadLine(); line != null && !line.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase); line = reader.ReadLine())
                {
                    if (line.StartsWith("EHLO", StringComparison.OrdinalIgnoreCase))
                    {
                        // A multi-line reply: "250-" continues it, and "250 AUTH PLAIN" ends it
                        // and offers PLAIN as the only mechanism.
                        writer.WriteLine("250-localhost\r\n250 AUTH PLAIN");
                    }
                    else if (line.StartsWith("AUTH PLAIN", StringComparison.OrdinalIgnoreCase))
                    {
                        // "AUTH PLAIN" is 10 characters, so what remains is the initial response,
                        // if the client sent one on the same line.
                        var initial = line.Substring(10).Trim();
                        if (initial.Length == 0)
                        {
                            // Without an initial response, an empty 334 challenge asks for the
                            // credentials on the next line.
                            writer.WriteLine("334 ");
                            initial = reader.ReadLine();
                        }
                        // The PLAIN response decodes to authorization id, NUL, user, NUL,
                        // password. An empty authorization id is why the expected login starts
                        // with a NUL.
                        login = Encoding.UTF8.GetString(Convert.FromBase64String(initial));
                        // Any credentials are accepted.
                        writer.WriteLine("235 ok");
                    }
                    else if (line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase))
                    {
                        // From here on, lines are message text until a line holding only ".".
                        writer.WriteLine("354 end with .");
                        for (var d = reader.ReadLine(); d != null && d != "."; d = reader.ReadLine())
                        {
                            // Undoes dot-stuffing: a line sent as ".." followed by text has one
                            // leading dot dropped. CRLF is restored for MimeKit.
                            data.Append(d.StartsWith("..") ? d.Substring(1) : d).Append("\r\n");
                        }
                        // Accepts the message once its terminating dot has been read.
                        writer.WriteLine("250 queued");
                    }
                    else
                    {
                        // MAIL FROM, RCPT TO and any other command get a plain 250, so the client
                        // proceeds to DATA.
                        writer.WriteLine("250 ok");
                    }
                }
                // Answers QUIT, or a closed stream, before the connection is disposed.
                writer.WriteLine("221 bye");
                // Returns the decoded login and the whole message text, both empty of content if
                // the client never sent them.
                return Tuple.Create(login, data.ToString());
            }
        }
    }
}

/*
 * Runs parking-zone, road-card, shipment and production reports from items on shipped panel tabs
 * and compares the lines they draw. LogIn logs in one fixed user. Lines opens the tab, runs the
 * report with its variables, checks that no dialog opened, copies the spooler's lines in key order
 * and disposes both forms. Cards and Projects insert rows shared by two tests each, and each
 * returns early when its rows are already there, so whichever test runs first inserts them once.
 * Projects looks up the logged-in user's id, so LogIn has to run before it.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 017's parking-zone, transport and production reports, started by their items on the shipped M1 panels.</summary>
    [Collection("Eden")]
    public class M1ReportTransportTests
    {
        private static void LogIn() => EdenHost.LogInNewUser("edenrapm1t", "Tomasz Transport", "Tra#2026nsM1t", "Firma Transportowa", "Kraków", "DEM", 1);

        /// <summary>Runs the report of the item on the panel's shipped tab; its drawing lines, the program having opened no dialog.</summary>
        private static List<string> Lines(string panel, string item, Dictionary<string, object> variables)
        {
            var tab = M1Shipped.Tab(panel);
            var printer = M1Shipped.Report(tab, item, variables);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The lines are copied into a list before the forms are disposed, so the caller keeps
            // them after both forms are gone.
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            printer.MyForm.Dispose();
            tab.MyForm.Dispose();
            return lines;
        }

        /// <summary>Road cards of March to May 2026 (once per run): a worker's and a firm operator's hours.</summary>
        private static void Cards()
        {
            // Two tests call Cards; without this check a second call would add another KOPARKI
            // group with five more cards to what the report lists.
            if (System.Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM zallelor_karty_grupy WHERE grupa = 'KOPARKI'")) > 0) return;
            // Five cards of one group and one machine. Card 2 belongs to the firm's operator
            // (firma true), so it has a contact person and no worker; the others belong to the
            // worker. mc_kal is taken from each card's date, which puts card 4 in May, outside the
            // March to April range. Worker: 8.5 × 100.00 + 1.25 × 150.00 + 2 × 100.00 = 850.00 +
            // 187.50 + 200.00 = 1237.50 over 11.75 hours; firm: 6 × 120.00 = 720.00; together
            // 17.75 hours and 1957.50.
            EdenHost.Execute(
                "WITH g AS (INSERT INTO zallelor_karty_grupy (grupa) VALUES ('KOPARKI') RETURNING id), " +
                "u AS (INSERT INTO zallelor_slurz (nr_boczny, nr_rejestracyjny, opis) VALUES ('K-7', 'KR 1234A', 'KOPARKA CAT') RETURNING id), " +
                "p AS (INSERT INTO ka_perso (nazwisko, imie, nr_prac) VALUES ('NOWAK', 'JAN', '12') RETURNING id), " +
                "k AS (INSERT INTO kontr (skrot) VALUES ('USBUD') RETURNING id), " +
                "o AS (INSERT INTO kontr_os_kontakt (id_kontr, nazwisko, imie) SELECT id, 'KOWAL', 'PIOTR' FROM k RETURNING id), " +
                "c AS (INSERT INTO zallelor_karty_drogowe (id_zallelor_karty_grupy, id_zallelor_slurz, id_ka_perso, id_kontr_os_kontakt, zlepr_perso, numer, data, rok_kal, mc_kal) " +
                "SELECT g.id, u.id, CASE WHEN x.firma THEN NULL ELSE p.id END, CASE WHEN x.firma THEN o.id END, 'P', x.numer, x.data, 2026, extract(month FROM x.data) FROM g, u, p, o, (VALUES " +
                "(1, '2026-03-03'::date, false), (2, '2026-03-05', true), (3, '2026-04-10', false), (4, '2026-05-02', false), (5, '2026-03-20', false)) x (numer, data, firma) RETURNING id, numer) " +
                "INSERT INTO zallelor_karty_drogowe_spec (id_zallelor_karty_drogowe, c_ind, ilosc, cena1) SELECT c.id, x.c_ind, x.ilosc, x.cena1 FROM c JOIN (VALUES " +
                "(1, 'R', 8.5, 100.00), (5, 'N', 1.25, 150.00), (2, 'R', 6, 120.00), (3, 'R', 2, 100.00), (4, 'R', 50, 100.00)) x (numer, c_ind, ilosc, cena1) ON x.numer = c.numer");
        }

        /// <summary>Projects of 2025 (once per run): one worked on before and after its completion, one not.</summary>
        private static void Projects()
        {
            // Checks for any project of 2025, so a second call inserts nothing more.
            if (System.Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM produkcja.projekt WHERE rok_kal = 2025")) > 0) return;
            // Project 5 was ordered on 1 February and completed on 10 March 2025. It has a
            // contractor, an external order number, koszt_mat 100.00 and sprz_netto 300.00,
            // materials of 2 × 25.50 and an invoice line of 3 × 50.00. Project 12 has no
            // completion date and no work. On project 5, 2:30 on 9 March and 0:50 on 10 March
            // count before completion and 1:45 on 12 March after, so 3:20 + 1:45 = 5:05. The
            // expected 151.00 is 100.00 + 51.00, and 450.00 is 300.00 + 150.00.
            EdenHost.Execute(
                "WITH r AS (INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('PR') RETURNING id), " +
                "k AS (INSERT INTO kontr (skrot) VALUES ('Klient A') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), " +
                "pr AS (INSERT INTO produkcja.projekt (id_projekt_rejestr, rok_kal, nr_projekt, nr_projekt2, data_zlec, data_wykonania, nr_zlec_obcy, id_kontr_perso, id_users) " +
                "SELECT r.id, 2025, x.nr, 1, x.dz, x.dw, x.obcy, CASE WHEN x.nr = 5 THEN kp.id END, (SELECT id FROM iksys.users WHERE user_name = 'edenrapm1t') FROM r, kp, (VALUES " +
                "(5, '2025-02-01'::date, '2025-03-10'::date, 'ZK/7'), (12, '2025-03-01', NULL, NULL)) x (nr, dz, dw, obcy) RETURNING id, nr_projekt), " +
                "p AS (INSERT INTO ka_perso (nazwisko, imie, nr_prac) VALUES ('Nowak', 'Jan', '31'), ('Kowalska', 'Anna', '32') RETURNING id, nazwisko), " +
                "bo AS (INSERT INTO produkcja.projekt_bo (id_projekt, koszt_mat, sprz_netto) SELECT id, 100.00, 300.00 FROM pr WHERE nr_projekt = 5), " +
                "ma AS (INSERT INTO produkcja.materialy (id_projekt, ilosc, cena0) SELECT id, 2, 25.50 FROM pr WHERE nr_projekt = 5), " +
                "f AS (INSERT INTO produkcja.projekt_faktury (id_projekt) SELECT id FROM pr WHERE nr_projekt = 5 RETURNING id), " +
                "fp AS (INSERT INTO produkcja.projekt_faktury_poz (id_mg_sprzedaz, ilosc, cena2) SELECT id, 3, 50.00 FROM f) " +
                "INSERT INTO produkcja.projekt_praca (id_projekt, id_ka_perso, data, perso_godz_min, opis) SELECT pr.id, p.id, x.data, x.czas::interval, x.opis FROM pr, p, (VALUES " +
                "('Nowak', '2025-03-09'::date, '02:30', 'spawanie'), ('Kowalska', '2025-03-12', '01:45', 'malowanie'), ('Nowak', '2025-03-10', '00:50', 'montaż')) x (nazwisko, data, czas, opis) " +
                "WHERE pr.nr_projekt = 5 AND p.nazwisko = x.nazwisko");
        }

        [Fact]
        public void Mgstrefas1SumsTheParkingSubscriptionsOfTheMonthsByKindItemAndPrice()
        {
            LogIn();
            // One warehouse with WZ, RU, WZ1 and PZ documents for each of March, April and May
            // 2024, twelve in all; each position goes on the document of its type and month. S1A
            // at 1 month appears in March (10) and April (2): 12.000 × 50.00 = 600.00 at cena1 and
            // 12 × 45.00 = 540.00 at cena2. With 2 × 140.00 = 280.00 and 5 × 30.00 = 150.00, RAZEM
            // is 19.000, 1030.00 and 970.00. Adding the RU line's 50.00 and 45.00 gives OGÓŁEM
            // 1080.00 and 1015.00.
            EdenHost.Execute(
                "WITH m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('SP', 'Strefa płatnego parkowania') RETURNING id), " +
                "d AS (INSERT INTO mg_dowody (typdo) VALUES ('WZ'), ('RU'), ('WZ1'), ('PZ') RETURNING id, typdo), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa) VALUES ('S1A', 'Abonament strefa A'), ('S1B', 'Abonament strefa B'), ('X1', 'Karta parkingowa') RETURNING id, indek), " +
                "v AS (INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, rok_kal, mc_kal) SELECT m.id, d.id, 2024, x.mc FROM m, d, (VALUES (3), (4), (5)) x (mc) RETURNING id, id_mg_dowody, mc_kal) " +
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, ilosc, cena1, cena2, il_mc) " +
                "SELECT v.id, s.id, x.ilosc, x.cena1, x.cena2, x.il_mc FROM v JOIN d ON d.id = v.id_mg_dowody, s, (VALUES " +
                "('WZ', 3, 'S1A', 10.000, 50.00, 45.00, 1), ('WZ', 4, 'S1A', 2.000, 50.00, 45.00, 1), ('WZ', 3, 'S1A', 2.000, 140.00, 140.00, 3), " +
                "('WZ', 3, 'S1B', 5.000, 30.00, 30.00, 1), ('WZ', 3, 'X1', 1.000, 10.00, 10.00, 1), ('RU', 4, 'S1A', 1.000, 50.00, 45.00, 1), " +
                "('WZ1', 3, 'S1A', 7.000, 50.00, 50.00, 1), ('PZ', 3, 'S1A', 9.000, 50.00, 50.00, 1), ('WZ', 5, 'S1A', 99.000, 50.00, 50.00, 1)) " +
                "x (typdo, mc, indek, ilosc, cena1, cena2, il_mc) WHERE x.typdo = d.typdo AND x.mc = v.mc_kal AND x.indek = s.indek");

            // arok/amc to brok/bmc give March to April 2024; May's WZ line of 99.000 lies outside
            // it.
            var lines = Lines("SR06", "M1MGSTREFAS1", new Dictionary<string, object> { ["arok"] = 2024, ["amc"] = 3, ["brok"] = 2024, ["bmc"] = 4 });

            Assert.Contains("MGSTREFAS1;STR;Zestawienie abonamentów postojowych miesięcznych wystawionych na podstawie pkt. 3.8;Verdana;11;1;0;0;0;15;30;0;", lines);
            // A range within one year from 2010 on: attachment 18.
            Assert.Contains("MGSTREFAS1;STR;Załącznik nr 18;Verdana;12;0;0;0;0;170;5;0;", lines);
            // Only S1 items of issues (W...) and returns (RU), not WZ1, receipts or May; the same item,
            // months paid and price summed over both months; sales totalled, then returns and all.
            Assert.Equal(new[]
            {
                "MGSTREFAS1;p01;Abonament strefa A   1 M-C;12.000;50.00;600.00;540.00;",
                "MGSTREFAS1;p01;Abonament strefa A   3 M-C;2.000;140.00;280.00;280.00;",
                "MGSTREFAS1;p01;Abonament strefa B   1 M-C;5.000;30.00;150.00;150.00;",
                "MGSTREFAS1;p02;RAZEM;19.000;;1030.00;970.00;",
                "MGSTREFAS1;p01;ZWROTY;1.000;50.00;50.00;45.00;",
                "MGSTREFAS1;p02;OGÓŁEM;;;1080.00;1015.00;",
            }, lines.Where(line => line.StartsWith("MGSTREFAS1;p0")));
        }

        [Fact]
        public void Sitoperator2ListsTheOperatorsHoursOfTheMonthsByOperatorWithTheirTotals()
        {
            LogIn();
            Cards();

            // rokKala/mcKala to rokKalb/mcKalb give March to April 2026. In the expected lines,
            // the worker's lines carry the worker's nr_prac and the firm's operator's lines carry
            // the contractor's skrot.
            var lines = Lines("PKPS09", "M1SITOPERATOR2", new Dictionary<string, object> { ["rokKala"] = 2026, ["mcKala"] = 3, ["rokKalb"] = 2026, ["mcKalb"] = 4 });

            Assert.Contains("SITOPERATOR2;STR;Zestawienie godzin efektywnych operatora SiT;Verdana;11;1;0;0;0;53.5;20;0;", lines);
            // March to April, by operator name (the firm's operator by its contractor, marked F), each
            // operator's cards by date under a heading, the operator's hours and value, then all.
            Assert.Equal(new[]
            {
                "SITOPERATOR2;p03;USBUD;F  Kowal  Piotr;;;;;;;;;;;",
                "SITOPERATOR2;p01;USBUD;2026-03-05 00:00:00;Koparki;2;K-7;KR 1234A   Koparka Cat;R;6.0;120.00;720.00;",
                "SITOPERATOR2;p02;USBUD;F  Kowal  Piotr;;;;;;6.0000;;720.00;",
                "SITOPERATOR2;p03;12;P  Nowak  Jan;;;;;;;;;;;",
                "SITOPERATOR2;p01;12;2026-03-03 00:00:00;Koparki;1;K-7;KR 1234A   Koparka Cat;R;8.5;100.00;850.00;",
                "SITOPERATOR2;p01;12;2026-03-20 00:00:00;Koparki;5;K-7;KR 1234A   Koparka Cat;N;1.25;150.00;187.50;",
                "SITOPERATOR2;p01;12;2026-04-10 00:00:00;Koparki;3;K-7;KR 1234A   Koparka Cat;R;2.0;100.00;200.00;",
                "SITOPERATOR2;p02;12;P  Nowak  Jan;;;;;;11.7500;;1237.50;",
                "SITOPERATOR2;p02;;;;;;;;17.7500;;1957.50;",
            }, lines.Where(line => line.StartsWith("SITOPERATOR2;p0")));
        }

        [Fact]
        public void ProdkartyTotalsTheHoursWorkedOnEachProjectBeforeAndAfterItsCompletionWithItsCostsAndSales()
        {
            LogIn();
            Projects();

            // WarSelekt carries the condition text rok_kal = 2025, which picks the projects of
            // 2025 that Projects inserted.
            var lines = Lines("PRO00", "M1PRODKARTY", new Dictionary<string, object> { ["WarSelekt"] = "rok_kal = 2025" });

            Assert.Contains("PRODKARTY;STR;Karty pracy;Verdana;11;1;0;0;0;92;20;0;", lines);
            // The projects of 2025 by number, the work by day; the completion day counts as before it;
            // each project's hours (h:mm) before, after and in all, its material costs and sales; a
            // project without work still listed; then all hours.
            Assert.Equal(new[]
            {
                "PRODKARTY;p03;;PR/5.1/2025;;;;2025-02-01 00:00:00;2025-03-10 00:00:00;Nowak Jan;2025-03-09 00:00:00;02:30:00;;02:30:00;spawanie;;;",
                "PRODKARTY;p03;;PR/5.1/2025;;;;2025-02-01 00:00:00;2025-03-10 00:00:00;Nowak Jan;2025-03-10 00:00:00;00:50:00;;00:50:00;montaż;;;",
                "PRODKARTY;p03;;PR/5.1/2025;;;;2025-02-01 00:00:00;2025-03-10 00:00:00;Kowalska Anna;2025-03-12 00:00:00;;01:45:00;01:45:00;malowanie;;;",
                "PRODKARTY;p04;1;PR/5.1/2025;ZK/7;Klient A;Tomasz Transport;2025-02-01 00:00:00;2025-03-10 00:00:00;;Suma godzin:;3:20;1:45;5:05;;151.00;450.00;",
                "PRODKARTY;p03;;PR/12.1/2025;;;;2025-03-01 00:00:00;;;;;;;;;;",
                "PRODKARTY;p04;2;PR/12.1/2025;;;Tomasz Transport;2025-03-01 00:00:00;;;Suma godzin:;0:00;0:00;0:00;;0;0;",
                "PRODKARTY;p04;;Ogółem;;;;;;;;3:20;1:45;5:05;;;;",
            }, lines.Where(line => line.StartsWith("PRODKARTY;p03;") || line.StartsWith("PRODKARTY;p04;")));
        }

        [Fact]
        public void Bprr06druk2ListsTheShipmentsOfTheChosenShipmentsMonthWithTheirWeightsAndTotals()
        {
            EdenHost.Connect();
            // Six shipments to two recipients. In March 2026 there are lporz 1 and 2, plus lporz
            // 3, which is the galvanizing plant's. lporz 4 is a year earlier, lporz 5 is in April,
            // and lporz 6 has no date. Net weights are w_b less w_t: 1500.50 - 100.50 = 1400.00,
            // 2000.00 - 150.00 = 1850.00, and the recipient's 1990.00 - 150.00 = 1840.00. lporz
            // 1's NULL recipient weights print as 0. Totals: 3500.50, 250.50 and 3250.00.
            EdenHost.Execute(
                "WITH k AS (INSERT INTO kontr (skrot) VALUES ('Odbiorca A'), ('Odbiorca B') RETURNING id, skrot) " +
                "INSERT INTO kraty.kr_wysylki (lporz, datawys, id_kontr, ocynkownia, w_b_kmk, w_t_kmk, w_b_odb, w_t_odb) " +
                "SELECT x.lporz, x.datawys, k.id, x.ocynk, x.b_kmk, x.t_kmk, x.b_odb, x.t_odb FROM k JOIN (VALUES " +
                "(2, '2026-03-20'::date, 'Odbiorca B', false, 2000.00, 150.00, 1990.00, 150.00), (1, '2026-03-04', 'Odbiorca A', false, 1500.50, 100.50, NULL, NULL), " +
                "(3, '2026-03-21', 'Odbiorca A', true, 900.00, 50.00, 900.00, 50.00), (4, '2025-03-10', 'Odbiorca A', false, 700.00, 70.00, 700.00, 70.00), " +
                "(5, '2026-04-01', 'Odbiorca B', false, 800.00, 80.00, 800.00, 80.00), (6, NULL, 'Odbiorca B', false, 1.00, 1.00, 1.00, 1.00)) x (lporz, datawys, skrot, ocynk, b_kmk, t_kmk, b_odb, t_odb) ON x.skrot = k.skrot");
            // Shipment 2 is chosen; its month, March 2026, decides which shipments are listed.
            var chosen = EdenHost.Scalar("SELECT id FROM kraty.kr_wysylki WHERE lporz = 2");
            LogIn();
            var panel = M1Shipped.Tab("KRWYS");
            EdenPanels.SelectRow(panel, "id", chosen);
            // Clears any dialogs gathered so far, so the check after the report counts only those
            // opened from here on.
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "M1BPRR06DRUK2", false);

            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The month name between 'Wysyłki ' and the year is not checked, only the year and the
            // title's font fields.
            Assert.Contains(lines, line => line.StartsWith("BPRR06DRUK2;STR;Wysyłki ") && line.Contains(" 2026 r.;Verdana;16;1;"));
            // The chosen shipment's month only (not another year's March, April or the galvanizing
            // plant's), by lporz; net weights, a missing recipient weighing as 0; then the totals.
            Assert.Equal(new[]
            {
                "BPRR06DRUK2;p01;1;04.03.2026;Odbiorca A;1500.50;100.50;1400.00;0;0;0;",
                "BPRR06DRUK2;p01;2;20.03.2026;Odbiorca B;2000.00;150.00;1850.00;1990.00;150.00;1840.00;",
                "BPRR06DRUK2;p02;;;RAZEM;3500.50;250.50;3250.00;1990.00;150.00;1840.00;",
            }, lines.Where(line => line.StartsWith("BPRR06DRUK2;p0")));

            // A shipment without a date: no month to list, nothing drawn.
            EdenPanels.SelectRow(panel, "id", EdenHost.Scalar("SELECT id FROM kraty.kr_wysylki WHERE lporz = 6"));
            // Runs the item again on the same tab with the undated shipment selected; its spooler
            // must stay empty.
            printer = EdenPanels.RunReportItem(panel, "M1BPRR06DRUK2", false);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Empty(printer.myImage.Spooler.SelectMany(p => p.Value));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Kartydr01ListsTheRoadCardHoursOfTheMonthAskedForOnly()
        {
            LogIn();
            // One worker, linked through a contractor-person row of kind P, with cards in July and
            // August 2031, a year that no other card inserted in these tests uses. Hours are
            // godz_do - godz_od: 13:30 - 06:00 = 07:30 for July; August's 10:00 - 06:00 = 04:00
            // must not appear.
            EdenHost.Execute(
                "WITH p AS (INSERT INTO ka_perso (nazwisko, imie, nr_prac) VALUES ('Drogowy', 'Adam', '7185') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_perso) SELECT 'P', id FROM p RETURNING id) " +
                "INSERT INTO zallelor_karty_drogowe (id_kontr_perso, zlepr, rok_kal, mc_kal, godz_od, godz_do) SELECT id, 'P', 2031, x.mc, '06:00', x.godz_do FROM kp, " +
                "(VALUES (7, '13:30'::time), (8, '10:00')) x (mc, godz_do)");

            // July's card with its hours (an interval summed by the query) and their total; August's is not listed.
            var lines = Lines("PKPS09", "M1KARTYDR01", new Dictionary<string, object> { ["rokKala"] = 2031, ["mcKala"] = 7 });

            // Only rokKala and mcKala are passed, which asks for July 2031 alone; the total line
            // repeats the single card's hours.
            Assert.Equal(new[]
            {
                "KARTYDR01;p01;7185;Drogowy;Adam;07:30:00;00:00:00;00:00:00;00:00:00;00:00:00;",
                "KARTYDR01;p02;Razem;;;07:30:00;00:00:00;00:00:00;00:00:00;00:00:00;",
            }, lines.Where(line => line.StartsWith("KARTYDR01;p0")));
        }

        [Fact]
        public void Sitoperator2InSummaryPrintsOnlyEachOperatorsTotalsAndTheirSum()
        {
            LogIn();
            Cards();

            // syntet set to true drops the p03 headings and p01 card lines, leaving the same p02
            // totals as the full listing.
            var lines = Lines("PKPS09", "M1SITOPERATOR2", new Dictionary<string, object> { ["rokKala"] = 2026, ["mcKala"] = 3, ["rokKalb"] = 2026, ["mcKalb"] = 4, ["syntet"] = true });

            Assert.Equal(new[]
            {
                "SITOPERATOR2;p02;USBUD;F  Kowal  Piotr;;;;;;6.0000;;720.00;",
                "SITOPERATOR2;p02;12;P  Nowak  Jan;;;;;;11.7500;;1237.50;",
                "SITOPERATOR2;p02;;;;;;;;17.7500;;1957.50;",
            }, lines.Where(line => line.StartsWith("SITOPERATOR2;p0")));
        }

        [Fact]
        public void ProdkartyOfTheHoursBeforeCompletionGroupedByWorkerTotalsEachWorkersDays()
        {
            LogIn();
            Projects();

            // rodzaj '2' asks for the hours up to completion, under the title checked below, and
            // grupprac groups them by worker. The 1:45 worked after completion drops out, so the
            // after column is 0:00 and all hours are 3:20.
            var lines = Lines("PRO00", "M1PRODKARTY", new Dictionary<string, object> { ["WarSelekt"] = "rok_kal = 2025", ["rodzaj"] = "2", ["grupprac"] = true });

            Assert.Contains(lines, line => line.StartsWith("PRODKARTY;STR;Godziny przed zamknięciem projektu;Verdana;10;1;"));
            // Only the days up to the completion, one total for the worker's days without the card
            // number and project dates; a project without work is left out.
            Assert.Equal(new[]
            {
                "PRODKARTY;p03;;PR/5.1/2025;;;;2025-02-01 00:00:00;2025-03-10 00:00:00;Nowak Jan;2025-03-09 00:00:00;02:30:00;;02:30:00;spawanie;;;",
                "PRODKARTY;p03;;PR/5.1/2025;;;;2025-02-01 00:00:00;2025-03-10 00:00:00;Nowak Jan;2025-03-10 00:00:00;00:50:00;;00:50:00;montaż;;;",
                "PRODKARTY;p04;1;;ZK/7;Klient A;Tomasz Transport;;;Nowak Jan;Suma godzin:;3:20;0:00;3:20;;151.00;450.00;",
                "PRODKARTY;p04;;Ogółem;;;;;;;;3:20;0:00;3:20;;;;",
            }, lines.Where(line => line.StartsWith("PRODKARTY;p03;") || line.StartsWith("PRODKARTY;p04;")));
        }

        [Fact]
        public void Mgstrefas1OfOneMonthBefore2010CitesTheOldAttachmentAndTotalsNothingWithoutSales()
        {
            LogIn();

            var lines = Lines("SR06", "M1MGSTREFAS1", new Dictionary<string, object> { ["arok"] = 2009, ["amc"] = 12, ["brok"] = 2009, ["bmc"] = 12 });

            // One month, before January 2010: the old attachment 11, the month further right.
            Assert.Contains("MGSTREFAS1;STR;Załącznik nr 11;Verdana;12;0;0;0;0;180;5;0;", lines);
            // Only the ending of the month's title is checked: the year 2009 and its font and
            // position fields.
            Assert.Contains(lines, line => line.StartsWith("MGSTREFAS1;STR;") && line.EndsWith(" 2009 r.;Verdana;11;1;0;0;0;90;40;0;"));
            // With no sales in range, only the OGÓŁEM line remains, with 0 for the quantity and
            // both values and no RAZEM or ZWROTY line.
            Assert.Equal(new[] { "MGSTREFAS1;p02;OGÓŁEM;0;;0;0;" }, lines.Where(line => line.StartsWith("MGSTREFAS1;p0")));
        }
    }
}

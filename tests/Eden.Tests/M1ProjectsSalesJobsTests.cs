using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 008's project, material order and sales jobs (158_m1_projects_sales_jobs.sql), started by their items.</summary>
    [Collection("Eden")]
    public class M1ProjectsSalesJobsTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static string Project(long id) => Convert.ToString(EdenHost.Scalar(
            "SELECT coalesce(rok_kal::text, '-') || '/' || coalesce(nr_projekt::text, '-') || '.' || coalesce(nr_projekt2::text, '-') || ' ' || coalesce(status::text, '-') || ' ' || coalesce(data_wykonania::text, '-') FROM produkcja.projekt WHERE id = :p", "p", id));

        [Fact]
        public void Pro00NumbersAnOfferCopiesAProjectUnderItsNextSubNumberAndSetsItsStatus()
        {
            EdenHost.Connect();
            var year = DateTime.Now.Year + 40;
            var numbered = Id("INSERT INTO produkcja.projekt (rok_kal, nr_projekt, nr_projekt2, status, nr_zlec_obcy) VALUES (:y, 7, 1, 5, 'Z/77')", "y", year);
            var offer = Id("INSERT INTO produkcja.projekt (rok_kal) VALUES (:y)", "y", year);
            EdenHost.Execute("WITH s AS (INSERT INTO firma_slownik (kods) VALUES ('PROSTATUS') RETURNING id) " +
                "INSERT INTO firma_slownik_poz (id_firma_slownik, kods, opis) SELECT id, k, o FROM s, (VALUES ('100', 'Zakończony'), ('30', 'W realizacji')) v (k, o)");
            var panel = M1Shipped.Open("edenpro00", "PRO00");

            M1Shipped.Run(panel, offer, "M1BPRO00NN", "Yes");
            M1Shipped.Run(panel, numbered, "M1BPRO00KO", "No");
            Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM produkcja.projekt WHERE rok_kal = :y AND nr_projekt = 7", "y", year));
            M1Shipped.Run(panel, numbered, "M1BPRO00KO", "Yes");
            M1Shipped.Run(panel, offer, "M1BPRO00ZS", "100", "2026-11-30");
            M1Shipped.Run(panel, numbered, "M1BPRO00ZS", "30");

            Assert.Equal(year + "/8.- 100 2026-11-30", Project(offer));
            Assert.Equal(year + "/7.1 30 -", Project(numbered));
            Assert.Equal(year + "/7.2 5 - Z/77", Convert.ToString(EdenHost.Scalar("SELECT rok_kal || '/' || nr_projekt || '.' || nr_projekt2 || ' ' || status || ' - ' || nr_zlec_obcy FROM produkcja.projekt WHERE rok_kal = :y AND nr_projekt2 = 2", "y", year)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Sr01DateChangeSetsTheDeliveryDateWithTheDueDateItCountsOrTheDueDate()
        {
            EdenHost.Connect();
            var counted = Id("INSERT INTO mg_sprzedaz (nr_faktury, dni_zwrotki, term_p) VALUES (901, 14, '2026-01-01')");
            var plain = Id("INSERT INTO mg_sprzedaz (nr_faktury, term_p) VALUES (902, '2026-01-01')");
            var panel = M1Shipped.Open("edensr01dzwr", "SR01");

            // 2026-03-10 plus 14 days is Tuesday 2026-03-24.
            M1Shipped.Run(panel, counted, "M1BSR01DZWR", "1|@|2026-03-10");
            M1Shipped.Run(panel, plain, "M1BSR01DZWR", "2|@|2026-04-30");

            Dates("2026-03-10 2026-03-24", counted);
            Dates("- 2026-04-30", plain);
            panel.MyForm.Dispose();
        }

        /// <summary>Edits the line: the column's routine 1, the values set, its routine 3; returns the fields read (the edit cancelled).</summary>
        private static string Edit(Eden.Src.Gui.Controls.MyControlPanel panel, long id, string column, object value, params string[] read) => Edit(panel, id, column, value, 3, read);

        /// <summary>As Edit, with the column's routine given run after the value is set (2: the check before the cell is left).</summary>
        private static string Edit(Eden.Src.Gui.Controls.MyControlPanel panel, long id, string column, object value, int routine, params string[] read)
        {
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", id);
            return EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.RunAlgorCv(1, column);
                controller.SetCellValue(column, value);
                controller.RunAlgorCv(routine, column);
                var text = string.Join(" ", Array.ConvertAll(read, f => Convert.ToString(controller.GetCellValue(f), System.Globalization.CultureInfo.InvariantCulture)));
                controller.CancelEdit();
                return text;
            });
        }

        [Fact]
        public void Pro01zam2KeepsTheItemsUnitAndTakesTheQuantityFromTheAlternativeQuantityOrTheConversion()
        {
            EdenHost.Connect();
            var kg = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('kg')");
            var m = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('m')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) VALUES ('PR-1', 'Blacha', :j)", "j", kg);
            var three = Id("INSERT INTO mg_przeliczniki (przelicznik) VALUES (3)");
            var fraction = Id("INSERT INTO mg_przeliczniki (przelicznik) VALUES (0.4)");
            var line = Id("INSERT INTO mg_zam_wlasne_poz (lporz, id_mg_slin, id_mg_jmiar, ilosc, id_mg_przeliczniki, ilosc_przel) VALUES (1, :i, :j, 1, :f, 2.5)", "i", item, "j", kg, "f", three);
            var free = Id("INSERT INTO mg_zam_wlasne_poz (lporz, id_mg_jmiar) VALUES (2, :j)", "j", kg);
            var panel = M1Shipped.Open("edenpro01z2r", "PRO01ZAM2");

            Assert.Equal(kg.ToString(), Edit(panel, line, "id_mg_jmiar", m, "id_mg_jmiar"));
            Assert.Equal(m.ToString(), Edit(panel, free, "id_mg_jmiar", m, "id_mg_jmiar"));
            Assert.Equal("15.0000", Edit(panel, line, "ilosc_przel", 5m, "ilosc"));
            Assert.Equal("1.0000", Edit(panel, line, "id_mg_przeliczniki", fraction, "ilosc"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pro18lFinishesTheCurrentCuttingListButNotMarkedOnes()
        {
            EdenHost.Connect();
            var list = Id("INSERT INTO produkcja.urzadzenia_listy (numer_listy, status, priorytet) VALUES ('L/881', 1, 1)");
            var other = Id("INSERT INTO produkcja.urzadzenia_listy (numer_listy, status, priorytet) VALUES ('L/882', 1, 2)");
            var panel = M1Shipped.Open("edenpro18lz", "PRO18L");
            EdenHost.Execute("UPDATE iksys.users SET osoba = 'M. Magazyn' WHERE user_name = 'edenpro18lz'");

            EdenPanels.SelectRow(panel, "id", other);
            panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "M1BPRO18LZ", "Yes");
            Assert.Contains("Funkcja działa tylko na pojedyńczej liście cięć", string.Join(" | ", EdenHost.Dialogs));
            panel.Grid.Selections.Clear();
            var dialogs = M1Shipped.Run(panel, list, "M1BPRO18LZ", "Yes");

            Assert.Contains("Czy chcesz zakończyć listę L/881 ?", dialogs);
            Assert.Equal("3 True M. Magazyn", Convert.ToString(EdenHost.Scalar("SELECT status || ' ' || (time_finish IS NOT NULL) || ' ' || coalesce(osoba_finish, '-') FROM produkcja.urzadzenia_listy WHERE id = :l", "l", list)).Replace("true", "True"));
            Assert.Equal("1", Convert.ToString(EdenHost.Scalar("SELECT status FROM produkcja.urzadzenia_listy WHERE id = :l", "l", other)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ss12CopiesThePriceListWithItsPricesUnderANewNameNotTakenYet()
        {
            EdenHost.Connect();
            var name = "Hurt " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var list = Id("INSERT INTO mg_cennik (nazwa, marza) VALUES (:n, 12)", "n", name);
            EdenHost.Execute("INSERT INTO mg_ceny (id_mg_cennik, nazwa, cena, d_od) VALUES (:c, 'Rura', 10.5, '2026-01-01'), (:c, 'Kolano', 3, '2026-02-01')", "c", list);
            var panel = M1Shipped.Open("edenss12", "SS12");

            var copied = M1Shipped.Run(panel, list, "M1SS12KOP", "Yes", name + " kopia", "OK");
            var refused = M1Shipped.Run(panel, list, "M1SS12KOP", "Yes", name, "OK");

            Assert.Contains("Cennik został skopiowany", copied);
            Assert.Contains("Cennik o podanej nazwie już istnieje!", refused);
            Assert.Equal("12.00 Kolano 3.0000 2026-02-01, Rura 10.5000 2026-01-01", Convert.ToString(EdenHost.Scalar(
                "SELECT min(c.marza) || ' ' || string_agg(p.nazwa || ' ' || p.cena || ' ' || p.d_od, ', ' ORDER BY p.nazwa) FROM mg_cennik c JOIN mg_ceny p ON p.id_mg_cennik = c.id WHERE c.nazwa = :n", "n", name + " kopia")));
            Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM mg_cennik WHERE nazwa = :n", "n", name));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pro10CountsThePersonsHoursPastMidnightGivesThemToTheMachineAndRefusesADismissedEmployee()
        {
            EdenHost.Connect();
            var employed = Id("INSERT INTO ka_perso (nazwisko, prac) VALUES ('Nowak', 'P')");
            var dismissed = Id("INSERT INTO ka_perso (nazwisko, prac) VALUES ('Kowal', 'Z')");
            var machine = Id("INSERT INTO zallelor_slurz (nr_rejestracyjny) VALUES ('PIŁA-1')");
            var hours = Id("INSERT INTO produkcja.projekt_praca (data, id_ka_perso, perso_godz_min_od, perso_godz_min_do, perso_godz_min) VALUES ('2026-05-04', :p, '22:00', '23:00', '8:00')", "p", employed);
            var panel = M1Shipped.Open("edenpro10", "PRO10");

            EdenHost.Dialogs.Clear();
            Edit(panel, hours, "id_ka_perso", employed, 2);
            Assert.Empty(EdenHost.Dialogs);
            Edit(panel, hours, "id_ka_perso", dismissed, 2);
            Assert.Contains("Pracownik zwolniony", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("08:00:00", Edit(panel, hours, "perso_godz_min_do", new TimeSpan(6, 0, 0), "perso_godz_min"));
            Assert.Equal("02:30:00", Edit(panel, hours, "perso_godz_min_od", new TimeSpan(20, 30, 0), "perso_godz_min"));
            Assert.Equal("08:00:00", Edit(panel, hours, "id_zallelor_slurz", machine, "slurz_godz_min"));
            panel.MyForm.Dispose();
        }

        /// <summary>Types the text into the panel's tool-strip field and presses Enter there (its column's routine 3); returns the listed rows' field, joined.</summary>
        private static string Search(Eden.Src.Gui.Controls.MyControlPanel panel, string field, string text, string read)
        {
            var box = System.Linq.Enumerable.Single(System.Linq.Enumerable.SelectMany(panel.ToolStrips, t => System.Linq.Enumerable.OfType<System.Windows.Forms.ToolStripTextBox>(t.Items)),
                i => i.Name == panel.Name + "_" + field);
            box.Text = text;
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, field); return true; });
            System.Windows.Forms.Application.DoEvents();
            box.Text = "";
            var controller = panel.ControlPanelController;
            var rows = new System.Collections.Generic.List<string>();
            for (var i = 0; i < controller.Count; i++)
                rows.Add(Convert.ToString(controller.GetCellValue(i, read), System.Globalization.CultureInfo.InvariantCulture));
            rows.Sort(StringComparer.Ordinal);
            return string.Join(",", rows);
        }

        [Fact]
        public void Dp01FindsTheUnblockedItemsByTheirFieldsWithTheStockOfTheirLatestYearsCards()
        {
            EdenHost.Connect();
            var tag = "DQ" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
            var pipe = Id("INSERT INTO mg_slin (indek, nazwa, indek_eto, statu) VALUES (:i, 'Rura stalowa', :e, false)", "i", tag + "-RURA", "e", "E " + tag);
            Id("INSERT INTO mg_slin (indek, nazwa, statu) VALUES (:i, 'Rura stara', true)", "i", tag + "-RURA2");
            Id("INSERT INTO mg_slin (indek, nazwa, opis, statu) VALUES (:i, 'Kolano', :o, false)", "i", tag + "-KOL", "o", tag + " łuk");
            foreach (var card in new[] { new object[] { 2024, 7m, 100m, 0m }, new object[] { 2025, 8m, 30m, 5m }, new object[] { 2025, 9.5m, 4m, 0m } })
            {
                var kmg = Id("INSERT INTO mg_kmg (id_mg_slin, rok, cena0) VALUES (:s, :r, :c)", "s", pipe, "r", card[0], "c", card[1]);
                EdenHost.Execute("INSERT INTO mg_kmg_mc (id_mg_kmg, mc, mc_przychody_ilosc, mc_rozchody_ilosc) VALUES (:k, 3, :p, :r)", "k", kmg, "p", card[2], "r", card[3]);
            }
            var panel = M1Shipped.Open("edendp01", "DP01");

            Assert.Equal(tag + "-KOL," + tag + "-RURA", Search(panel, "find", tag, "indek"));
            Assert.Equal("29.000 9.50", Search(panel, "find", tag + "-RURA", "stan") + " " + Search(panel, "find", tag + "-RURA", "cena0"));
            Assert.Equal(tag + "-RURA", Search(panel, "eto", "E" + tag, "indek"));
            Assert.Equal(tag + "-KOL", Search(panel, "ind", tag + "-K", "indek"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pro00ChangedClientOrderNumberRedatesTheClientOrderOnlyWhereItHadADate()
        {
            EdenHost.Connect();
            var dated = Id("INSERT INTO produkcja.projekt (nr_zlec_obcy, data_zlecenie_obca) VALUES ('Z/1', '2020-01-02')");
            var undated = Id("INSERT INTO produkcja.projekt (nr_zlec_obcy) VALUES ('Z/2')");
            var panel = M1Shipped.Open("edenpro00z", "PRO00");

            var today = Convert.ToDateTime(EdenHost.Scalar("SELECT now()::date"));
            Assert.Equal(today, Convert.ToDateTime(Edit(panel, dated, "nr_zlec_obcy", "Z/1a", "data_zlecenie_obca")).Date);
            Assert.Equal("", Edit(panel, undated, "nr_zlec_obcy", "Z/2a", "data_zlecenie_obca"));
            Assert.Equal(new DateTime(2020, 1, 2), Convert.ToDateTime(Edit(panel, dated, "nr_zlec_obcy", "Z/1", "data_zlecenie_obca")));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pro20RaisesAndLowersTheCurrentListsPriorityAndSetsItsPrintStatusButNotOnMarkedLists()
        {
            EdenHost.Connect();
            var register = Id("INSERT INTO mg_zam_rejestry (rejestr) VALUES ('STA')");
            var first = Id("INSERT INTO mg_zam_obce (id_mg_zam_rejestry, numer, rok_kal) VALUES (:r, 71, 2031)", "r", register);
            var second = Id("INSERT INTO mg_zam_obce (id_mg_zam_rejestry, numer, rok_kal, priorytet_d) VALUES (:r, 72, 2031, 5)", "r", register);
            EdenHost.Execute("WITH s AS (INSERT INTO firma_slownik (kods) VALUES ('DRUKLISTST') RETURNING id) " +
                "INSERT INTO firma_slownik_poz (id_firma_slownik, kods, opis, parametr) SELECT id, '4', 'Wydrukowana', '1' FROM s");
            var panel = M1Shipped.Open("edenpro20", "PRO20");

            M1Shipped.Run(panel, first, "M1BPRO20P");
            M1Shipped.Run(panel, first, "M1BPRO20P");
            M1Shipped.Run(panel, second, "M1BPRO20P1");
            var asked = M1Shipped.Run(panel, first, "M1BPRO20S", "Yes", "4");
            EdenPanels.SelectRow(panel, "id", second);
            panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "M1BPRO20P");
            var refused = string.Join(" | ", EdenHost.Dialogs);
            panel.Grid.Selections.Clear();

            Assert.Contains("Czy chcesz zmienić status listy STA/71/2031 ?", asked);
            Assert.Contains("Funkcja działa tylko na pojedyńczej liście cięć", refused);
            Assert.Equal("2 4, 4 -", Convert.ToString(EdenHost.Scalar("SELECT string_agg(priorytet_d || ' ' || coalesce(status_d::text, '-'), ', ' ORDER BY numer) FROM mg_zam_obce WHERE id IN (:a, :b)", "a", first, "b", second)));
            panel.MyForm.Dispose();
        }

        private static void Dates(string expected, long id) => Assert.Equal(expected, Convert.ToString(EdenHost.Scalar(
            "SELECT coalesce(d_zwrotki::text, '-') || ' ' || coalesce(term_p::text, '-') FROM mg_sprzedaz WHERE id = :s", "s", id)));
    }
}

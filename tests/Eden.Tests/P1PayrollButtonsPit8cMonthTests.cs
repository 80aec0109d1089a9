/*
 * Each test drives a payroll-module panel or menu item against the live database. It first inserts
 * rows with EdenHost.Scalar or Execute, then opens a panel with P1PanelTests.OpenShipped or a form
 * with OpenModule. It clicks a toolbar or menu item, passing the answers for the dialogs that item
 * raises. It then checks the effect by querying the database or reading the texts collected in
 * EdenHost.Dialogs. Several tests rewrite the P1 row of iksys.moduly, which holds the working year
 * and month, and set month 6 back in finally, so later tests in the "Eden" collection start from a
 * known month.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's payroll and staff buttons, the payroll components (PA07), the PIT-8C declarations (KS24A, KS24B) and the payroll month, started from their shipped items.</summary>
    [Collection("Eden")]
    public class P1PayrollButtonsPit8cMonthTests
    {
        /// <summary>
        /// A plain list gets the typed date. A second date later than today leaves the first one
        /// stored. A list whose typ_wypl is 'x' keeps no date at all.
        /// </summary>
        [Fact]
        public void Bpl01dpSetsTheTransferDateOfTheChosenListUnlessItIsLaterThanTodayOrTheListsPayoutTypeIsX()
        {
            EdenHost.Connect();
            // This list has no typ_wypl, so only the date rule applies. The next list differs only
            // by typ_wypl 'x'.
            var plain = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, rodzaj_wypl) VALUES ('901', false, 'P') RETURNING id");
            var excluded = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, rodzaj_wypl, typ_wypl) VALUES ('902', false, 'P', 'x') RETURNING id");
            // coalesce turns a null date into "-", so an unset date can be compared as a string.
            Func<object, string> date = id => Convert.ToString(EdenHost.Scalar("SELECT coalesce(data_przelewu::text, '-') FROM pl_listy WHERE id = :id", "id", id));
            try
            {
                var panel = P1PanelTests.OpenShipped("edenbpl01dp", "PN01");

                EdenPanels.SelectRow(panel, "id", plain);
                // The string after the item's name is the answer given to the dialog the button
                // opens, here the transfer date.
                EdenPanels.Click(panel, "TBPN01BPL01DP", "2026-06-10");
                Assert.Equal("2026-06-10", date(plain));
                // The list is selected again before each click, so the button acts on it.
                EdenPanels.SelectRow(panel, "id", plain);
                // 2099-01-05 is later than today, so the stored 2026-06-10 must stay.
                EdenPanels.Click(panel, "TBPN01BPL01DP", "2099-01-05");
                Assert.Equal("2026-06-10", date(plain));

                EdenPanels.SelectRow(panel, "id", excluded);
                EdenPanels.Click(panel, "TBPN01BPL01DP", "2026-06-10");
                // "-" means the excluded list's date is still null.
                Assert.Equal("-", date(excluded));
                panel.MyForm.Dispose();
            }
            finally
            {
                // Both lists are deleted whatever the asserts did.
                EdenHost.Execute("DELETE FROM pl_listy WHERE id IN (:a, :b)", "a", plain, "b", excluded);
            }
        }

        /// <summary>
        /// Answering No leaves kod_formatka null. Answering Yes and then picking PN04S sets it.
        /// </summary>
        [Fact]
        public void Bpa07oAssignsTheChosenComponentToTheChosenTabOnlyWhenConfirmed()
        {
            EdenHost.Connect();
            // Two tabs to choose from, ordered by lporz.
            EdenHost.Execute("INSERT INTO pl_bpedit_cbox (kod_formatka, opis, lporz) VALUES ('PN03SK', 'Koszty', 1), ('PN04S', 'Składniki', 2)");
            var component = EdenHost.Scalar("INSERT INTO pl_skladniki (kodskl, nazskl) VALUES ('Z07', 'Premia') RETURNING id");
            Func<object> tab = () => EdenHost.Scalar("SELECT coalesce(kod_formatka, '-') FROM pl_skladniki WHERE id = :id", "id", component);
            var panel = P1PanelTests.OpenShipped("edenbpa07o", "PA07");
            EdenPanels.SelectRow(panel, "id", component);

            EdenPanels.Click(panel, "TBPA07BPA07O", "No");
            Assert.Equal("-", tab());
            // "Yes" confirms and "PN04S" is the tab picked in the next prompt.
            EdenPanels.Click(panel, "TBPA07BPA07O", "Yes", "PN04S");
            Assert.Equal("PN04S", tab());
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bhf04RefusesInAnArchivalMonthAndOtherwiseAsksForTheWorkingMonth()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            // The working month is set to 7, where the item must refuse.
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 7)");
            var form = P1PanelTests.OpenModule("edenbhf04");
            try
            {
                EdenHost.Dialogs.Clear();
                P1PanelTests.ClickMenu(form, "MMP1BHF04", "OK");
                Assert.Contains("W archiwalnych miesiącach nie można aktualizować premii", string.Join(" | ", EdenHost.Dialogs));
                // After the refusal, no further question is asked.
                Assert.DoesNotContain("Czy przenieść", string.Join(" | ", EdenHost.Dialogs));

                // With the working month at 6, the item goes on to its question, and answering No
                // moves nothing.
                EdenHost.Execute("UPDATE iksys.moduly SET mc_kal = 6 WHERE modul = 'P1'");
                EdenHost.Dialogs.Clear();
                P1PanelTests.ClickMenu(form, "MMP1BHF04", "No");
                Assert.Contains("Czy przenieść do archiwum zwolnionych pracowników", string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                // Month 6 is restored even when an assert fails, since other tests read P1's
                // month.
                EdenHost.Execute("UPDATE iksys.moduly SET mc_kal = 6 WHERE modul = 'P1'");
                form.Dispose();
            }
        }
            /// <summary>
            /// Two archive rows under one payout are summed, and both calculators PN04SP and PN05SP
            /// must paint the same totals.
            /// </summary>
            [Fact]
        public void TheContractCalculatorsUnderAPayoutDrawItsArchiveRowsSummedWithTheirContributionArraysAddedElementByElement()
        {
            EdenHost.Connect();
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES ('903', false) RETURNING id");
            var payout = EdenHost.Scalar("INSERT INTO pl_bpeditb (id_pl_listy) VALUES (:l) RETURNING id", "l", list);
            // Worked sums: wynagr 1000 + 500 = 1500. zus_kwot added element by element gives
            // {15,0,25,0,35}. p_kasa 500 + 200 plus p_ror1 100 gives 800, with the second row's
            // NULL p_ror1 adding nothing.
            EdenHost.Execute("INSERT INTO pl_bparch (id_pl_bpeditb, wynagr, zus_kwot, zus_proc, kch_podst, pd_proc, p_kasa, p_ror1) VALUES "
                + "(:p, 1000, '{10,0,20,0,30}', '{1,0,2,0,3}', 900, 12, 500, 100), (:p, 500, '{5,0,5,0,5}', '{1,0,2,0,3}', 450, 12, 200, NULL)", "p", payout);
            try
            {
                var lists = P1PanelTests.OpenShipped("edenpn04sp", "PN01");
                EdenPanels.SelectRow(lists, "id", list);
                // This click opens the payouts panel PN02S as a child of the lists panel.
                EdenPanels.Click(lists, "TBPN01WYPLATY");
                var payouts = lists.SpecChildPanel.OfType<Eden.Src.Gui.Controls.MyControlPanel>().Single(p => p.Name == "PN02S");
                EdenPanels.SelectRow(payouts, "id", payout);
                foreach (var name in new[] { "PN04SP", "PN05SP" })
                {
                    // Each calculator is opened from the payouts panel by the item TBPN02S
                    // followed by its name.
                    EdenPanels.Click(payouts, "TBPN02S" + name);
                    var calculator = payouts.SpecChildPanel.OfType<Eden.Src.Gui.Controls.MyControlPanel>().Single(p => p.Name == name);
                    // The painted label texts are read. Commas become dots, and labels with no
                    // text stay null.
                    var texts = calculator.ControlPanelController.Algor.PictureBox.PainterParams.Select(p => p.TextLabel?.Trim().Replace(',', '.')).ToList();
                    // Amounts shown with either decimal mark. Gross 1500; the contributions' elements 1, 3 and 5 of both rows 75 at 12 %; the base the smaller one; paid out 800.
                    Assert.Contains("Kalkulator umów - z brutta", texts);
                    // The thousands are grouped with a space in the painted text.
                    Assert.Contains("1 500.00", texts);
                    Assert.Contains("75.00", texts);
                    Assert.Contains("A * 12  %", texts);
                    Assert.Contains("450.00", texts);
                    Assert.Contains("800.00", texts);
                }
                lists.MyForm.Dispose();
            }
            finally
            {
                // Child rows are deleted before their payout and list.
                EdenHost.Execute("DELETE FROM pl_bparch WHERE id_pl_bpeditb = :p; DELETE FROM pl_bpeditb WHERE id = :p; DELETE FROM pl_listy WHERE id = :l", "p", payout, "l", list);
            }
        }
            /// <summary>
            /// Runs once per declaration panel. The item names are the prefix followed by the
            /// delete, copy or xml suffix.
            /// </summary>
            [Theory]
        [InlineData("KS24A", "TBKS24APIT8C", "DEL", "COPY", "POKAZXML")]
        [InlineData("KS24B", "TBKS24BBKS24B", "DEL", "COPY", "XML")]
        public void Pit8cDeclarationsAreCopiedDeletedOnlyWhileNotSentAndShownAsXmlOnlyOnceValidated(string name, string prefix, string delete, string copy, string xml)
        {
            EdenHost.Connect();
            // Earlier K8C rows are removed, so the string_agg over nr_kontr sees only this test's
            // rows.
            EdenHost.Execute("DELETE FROM pl_deklaracja WHERE nr_kontr LIKE 'K8C%'");
            // The sent declaration has status 200. The draft below has waliduj false.
            var sent = EdenHost.Scalar("INSERT INTO pl_deklaracja (rok, kod_deklaracji, korekta, nr_kontr, nazwisko, imie, status) VALUES (2026, 'PIT8C', 0, 'K8C1', 'Lis', 'Adam', 200) RETURNING id");
            var draft = EdenHost.Scalar("INSERT INTO pl_deklaracja (rok, kod_deklaracji, korekta, nr_kontr, nazwisko, imie, waliduj) VALUES (2026, 'PIT8C', 0, 'K8C2', 'Kos', 'Ewa', false) RETURNING id");
            // The numbers are sorted and space-joined, so a copied row shows as a second K8C2.
            Func<string> rows = () => Convert.ToString(EdenHost.Scalar("SELECT string_agg(nr_kontr, ' ' ORDER BY nr_kontr) FROM pl_deklaracja WHERE nr_kontr LIKE 'K8C%'"));
            var panel = P1PanelTests.OpenShipped("eden" + name.ToLowerInvariant(), name);

            EdenPanels.SelectRow(panel, "id", sent);
            EdenHost.Dialogs.Clear();
            // Deleting the sent declaration is refused: the message appears and both rows remain.
            EdenPanels.Click(panel, prefix + delete, "OK");
            Assert.Contains("Nie można kasować deklaracji, które są wysłane.", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("K8C1 K8C2", rows());

            EdenPanels.SelectRow(panel, "id", draft);
            EdenHost.Dialogs.Clear();
            // The draft is not validated, so its XML preview is refused.
            EdenPanels.Click(panel, prefix + xml, "OK");
            Assert.Contains("Podgląd plików xml dostępny tylko dla zwalidowanych pozycji.", string.Join(" | ", EdenHost.Dialogs));

            EdenPanels.SelectRow(panel, "id", draft);
            // Confirming with Yes adds a copy, giving a second K8C2 row.
            EdenPanels.Click(panel, prefix + copy, "Yes");
            Assert.Equal("K8C1 K8C2 K8C2", rows());
            EdenPanels.SelectRow(panel, "id", draft);
            EdenHost.Dialogs.Clear();
            // The row selected by id is the original draft. Its deletion asks for confirmation,
            // naming the declaration and its version.
            EdenPanels.Click(panel, prefix + delete, "Yes");
            Assert.Contains("Czy skasować deklarację K8C2 Kos Ewa, wersję 0 ?", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("K8C1 K8C2", rows());
            // The original id is gone, so the K8C2 still listed is the copy.
            Assert.Null(EdenHost.Scalar("SELECT id FROM pl_deklaracja WHERE id = :id", "id", draft));
            panel.MyForm.Dispose();
        }
            /// <summary>
            /// The person starts as prac 'P' and zlec 'A'. Archiving is refused until the contract
            /// has d_end, and then prac becomes 'A'. Restoring with Yes turns zlec into 'P'.
            /// </summary>
            [Fact]
        public void Bhr01sArchivesAnEmployeeOnlyOnceHisContractsEndedAndBhr02sRestoresAContractor()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac, zlec) VALUES ('S01', 'Gil', 'Piotr', 'P', 'A') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:p) RETURNING id", "p", person);
            // prac followed by zlec, for example "PA" at the start.
            Func<string> state = () => Convert.ToString(EdenHost.Scalar("SELECT prac || zlec FROM ka_perso WHERE id = :id", "id", person));
            var panel = P1PanelTests.OpenShipped("edenbhr01s", "HR01");
            EdenPanels.SelectRow(panel, "id", person);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBHR01BHR01S", "Yes", "OK");
            Assert.Contains("Proszę najpierw uzupełnić datę zwolnienia w rejestrze umów osobowych", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("PA", state());

            // Giving the contract an end date lets the second archive attempt go through.
            EdenHost.Execute("UPDATE ka_umowy SET d_end = DATE '2026-05-31' WHERE id = :id", "id", contract);
            EdenPanels.SelectRow(panel, "id", person);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBHR01BHR01S", "Yes", "OK");
            Assert.Contains("Pracownik S01 Gil Piotr został przeniesiony do Archiwum", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("AA", state());
            panel.MyForm.Dispose();

            panel = P1PanelTests.OpenShipped("edenbhr02s", "HR02");
            EdenPanels.SelectRow(panel, "id", person);
            // Answering No leaves both flags as they were.
            EdenPanels.Click(panel, "TBHR02BHR02S", "No");
            Assert.Equal("AA", state());
            EdenPanels.Click(panel, "TBHR02BHR02S", "Yes", "OK");
            Assert.Equal("AP", state());
            panel.MyForm.Dispose();
        }
            /// <summary>
            /// The month moves from 2026/6 to 2026/7 and the list member is copied into month 7.
            /// Going back to 2026/6 succeeds only with the user's second password.
            /// </summary>
            [Fact]
        public void Bpf01OpensTheNextMonthCopyingTheListsContractsWhenAskedAndBpf03GoesBackOnlyWithTheSecondPassword()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES ('904', false) RETURNING id");
            // One member in month 6, which the month's opening is expected to copy.
            EdenHost.Execute("INSERT INTO pl_listy_spec (id_pl_listy, nazwisko, imie, rok, mc) VALUES (:l, 'Ryś', 'Ola', 2026, 6)", "l", list);
            Func<string> month = () => Convert.ToString(EdenHost.Scalar("SELECT rok_kal || '/' || mc_kal FROM iksys.moduly WHERE modul = 'P1'"));
            // Members are joined with their year and month, ordered by mc, so the copy follows the
            // original.
            Func<string> members = () => Convert.ToString(EdenHost.Scalar("SELECT string_agg(nazwisko || ' ' || rok || '/' || mc, ', ' ORDER BY mc) FROM pl_listy_spec WHERE id_pl_listy = :l", "l", list));
            try
            {
                var form = P1PanelTests.OpenModule("edenbpf01");
                EdenHost.Dialogs.Clear();
                // Yes to opening the month, Yes to copying lists and people, then OK to the
                // closing message.
                P1PanelTests.ClickMenu(form, "MMP1BPF01", "Yes", "Yes", "OK");
                Assert.Equal("2026/7", month());
                Assert.Equal("Ryś 2026/6, Ryś 2026/7", members());
                Assert.Contains("Czy przepisać listy oraz pracowników na miesiąc", string.Join(" | ", EdenHost.Dialogs));
                form.Dispose();

                form = P1PanelTests.OpenModule("edenbpf03");
                // Stores the second password for the user named edenbpf03, the name the form was
                // opened with.
                EdenHost.Execute("UPDATE iksys.users SET drugie_haslo = 'Drugie#3' WHERE user_name = 'edenbpf03'");
                // A wrong password typed into the prompt leaves the month at 2026/7.
                P1PanelTests.ClickMenu(form, "MMP1BPF03", "Zle#3", "OK");
                Assert.Equal("2026/7", month());
                P1PanelTests.ClickMenu(form, "MMP1BPF03", "Drugie#3", "Yes", "OK");
                Assert.Equal("2026/6", month());
                form.Dispose();
            }
            finally
            {
                // Restores 2026/6 and deletes the list with all its members, the copied one
                // included.
                EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 6 WHERE modul = 'P1'");
                EdenHost.Execute("DELETE FROM pl_listy_spec WHERE id_pl_listy = :l; DELETE FROM pl_listy WHERE id = :l", "l", list);
            }
        }
            /// <summary>
            /// The asserts only read the dialog texts. Answering No to the first question still
            /// leads to the second.
            /// </summary>
            [Fact]
        public void Bhf05AsksToCopyTheShiftCalendarAndThenTheWeeksWorkCodesOfTheWorkingYear()
        {
            var form = P1PanelTests.OpenModule("edenbhf05");
            EdenHost.Dialogs.Clear();
            P1PanelTests.ClickMenu(form, "MMP1BHF05", "No", "No");
            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.Contains("Czy przepisać kalendarz zmianowy z roku 2026 na rok 2027 ?", dialogs);
            Assert.Contains("Czy przepisać kody pracy w tygodniu z roku 2026 na rok 2027 ?", dialogs);
            form.Dispose();
        }
            /// <summary>
            /// Runs once with PN03 and list kind Z, and once with PN04 and kind D.
            /// </summary>
            [Theory]
        [InlineData("PN03", "Z")]
        [InlineData("PN04", "D")]
        public void TheListsSearchBoxShowsTheWorkingMonthsListsOfItsKindWithAPayoutOfTheTypedPerson(string name, string kind)
        {
            EdenHost.Connect();
            // The person is found by name or by nr_zlec through the agreement attached to the
            // payouts below.
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, nr_zlec) VALUES ('Szukany', 'Jan', 'Z77') RETURNING id");
            var agreement = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_perso) VALUES (:p) RETURNING id", "p", person);
            // 905 and 906 are in month 6 and 907 in month 5. Only 905 and 907 get a payout of this
            // person.
            var found = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, rodzaj_wypl, rok, mc) VALUES ('905', false, :k, 2026, 6) RETURNING id", "k", kind);
            var other = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, rodzaj_wypl, rok, mc) VALUES ('906', false, :k, 2026, 6) RETURNING id", "k", kind);
            var earlier = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, rodzaj_wypl, rok, mc) VALUES ('907', false, :k, 2026, 5) RETURNING id", "k", kind);
            EdenHost.Execute("INSERT INTO pl_bpeditb (id_pl_listy, id_ka_umowa, zlepr) VALUES (:f, :a, 'Z'), (:e, :a, 'Z')", "f", found, "e", earlier, "a", agreement);
            try
            {
                var panel = P1PanelTests.OpenShipped("eden" + name.ToLowerInvariant() + "find", name);
                // The search box is the tool strip item named after the panel with "_find".
                var box = panel.ToolStrips.SelectMany(t => t.Items.Cast<System.Windows.Forms.ToolStripItem>()).Single(i => i.Name == name + "_find");
                // Lists the grid's list numbers that start with "90", sorted, so rows from other
                // tests don't count.
                Func<string> ids = () => string.Join(" ", Enumerable.Range(0, panel.ControlPanelController.Count).Select(i =>
                    Convert.ToString(panel.ControlPanelController.GetCellValue(i, "nr_listy"))).Where(n => n.StartsWith("90")).OrderBy(n => n));
                // Setting Text triggers the search. OK answers any dialog it raises. The
                // lower-case name with the first name's initial still finds 905, while 907 is left
                // out by its month.
                EdenPanels.WithAnswers(() => box.Text = "szukany j", "OK");
                Assert.Equal("905", ids());
                // The contract number Z77 finds the same list.
                EdenPanels.WithAnswers(() => box.Text = "Z77", "OK");
                Assert.Equal("905", ids());
                // An empty box shows all of the month's lists of this kind, with or without the
                // person.
                EdenPanels.WithAnswers(() => box.Text = "", "OK");
                Assert.Equal("905 906", ids());
                panel.MyForm.Dispose();
            }
            finally
            {
                // Payouts are deleted before the three lists.
                EdenHost.Execute("DELETE FROM pl_bpeditb WHERE id_pl_listy IN (:f, :e); DELETE FROM pl_listy WHERE id IN (:f, :o, :e)", "f", found, "o", other, "e", earlier);
            }
        }
    }
}

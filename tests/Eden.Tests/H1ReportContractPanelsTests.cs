using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 016's contract reports started by their items on the P1 panels of 142_report_h1_contract_panels.sql.</summary>
    [Collection("Eden")]
    public class H1ReportContractPanelsTests
    {
        private static void LogIn() => EdenHost.LogInNewUser("edenraph1c", "Halina Kadrowa", "Rap#2026ortH1c", "Firma Umowna", "Krosno", "DEM", 1);

        private static object Contract(string number, string surname, string name)
        {
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES (:nr, :n, :i) RETURNING id", "nr", number, "n", surname, "i", name);
            return EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2020-01-01') RETURNING id", "p", perso);
        }

        /// <summary>The detail panel name that the employment's item opens (OpenSpec) under the employment given.</summary>
        private static Eden.Src.Gui.Controls.MyControlPanel Detail(object umowa, string item, string name)
        {
            var employments = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HR11", "HR11");
            EdenPanels.SelectRow(employments, "id", umowa);
            EdenPanels.Click(employments, item);
            return employments.SpecChildPanel.OfType<Eden.Src.Gui.Controls.MyControlPanel>().Single(p => p.Name == name);
        }

        [Fact]
        public void Bhr11kodkPrintsTheEmploymentsCardWithItsNumberAsABarCodeUnderTheNameAndDepartment()
        {
            LogIn();
            EdenHost.Execute("INSERT INTO ka_skl_kadrowe (d_od, sciezka_folder) VALUES (DATE '2001-01-01', '/nonexistent/zdjecia')");
            var dzial = EdenHost.Scalar("INSERT INTO ka_slownik (kods) VALUES ('DZIAŁ') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_slownik_poz (id_ka_slownik, kods, opis) VALUES (:s, 'H1KD', 'MAGAZYN GŁÓWNY')", "s", dzial);
            var umowa = Contract("H1C-601", "Kruk", "Piotr");
            Contract("H1C-602", "Zięba", "Anna");
            EdenHost.Execute("UPDATE ka_umowy SET nr_rcp = '0042', dzial = 'H1KD' WHERE id = :u", "u", umowa);

            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HR11", "HR11");
            EdenPanels.SelectRow(panel, "id", umowa);
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, "TBHR11BHR11KODK", false);
            var lines = S1ReportTests.AllLines(printer);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains(lines, line => line.StartsWith("BHR11KODK;STR;Piotr;Verdana;9;1;"));
            Assert.Contains(lines, line => line.StartsWith("BHR11KODK;STR;Kruk;Verdana;9;1;"));
            Assert.Contains(lines, line => line.StartsWith("BHR11KODK;STR;Magazyn Główny;Verdana;7;1;"));
            Assert.Contains(lines, line => line.StartsWith("BHR11KODK;BAR;0039;$0042;"));
            Assert.DoesNotContain(lines, line => line.Contains("Zięba"));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bhr11n4druListsTheContractsAbsencesAndPeriodsOfNonContributoryCodesByDate()
        {
            LogIn();
            EdenHost.Execute("INSERT INTO ka_kcslow (kuide, kuop2, okrns) VALUES ('C4BZ', 'Urlop bezpłatny', true), ('C4WY', 'Wypoczynkowy', false)");
            var umowa = Contract("H1C-401", "Sowa", "Jan");
            var other = Contract("H1C-402", "Gil", "Adam");
            EdenHost.Execute("INSERT INTO ka_kurch (id_ka_umowy, kuide, d_od, d_do) VALUES (:u, 'C4BZ', DATE '2024-03-01', DATE '2024-03-10'), " +
                "(:u, 'C4WY', DATE '2024-05-01', DATE '2024-05-05'), (:o, 'C4BZ', DATE '2024-01-01', DATE '2024-01-02')", "u", umowa, "o", other);
            var period = EdenHost.Scalar("INSERT INTO ka_nieskladkowe (id_ka_umowy, kuide, d_od, d_do) VALUES (:u, 'C4BZ', DATE '2023-02-01', DATE '2023-02-28') RETURNING id", "u", umowa);

            var panel = Detail(umowa, "TBHR11NIESKL", "HR11N4");
            EdenPanels.SelectRow(panel, "id", period);
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, "TBHR11N4BHR11N4DRU", false);
            var lines = S1ReportTests.AllLines(printer);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("BHR11N4DRU;STR;Pracownik Sowa Jan;Verdana;10;1;0;0;0;10;35;0;", lines);
            Assert.Contains("BHR11N4DRU;STR;Numer ewidencyjny H1C-401;Verdana;10;1;0;0;0;10;40;0;", lines);
            // The contract's own periods of the okrns codes only, from both tables, oldest first.
            Assert.Equal(new[]
            {
                "BHR11N4DRU;p01;1;C4BZ - Urlop bezpłatny;2023-02-01 00:00:00;2023-02-28 00:00:00;",
                "BHR11N4DRU;p01;2;C4BZ - Urlop bezpłatny;2024-03-01 00:00:00;2024-03-10 00:00:00;",
            }, lines.Where(line => line.StartsWith("BHR11N4DRU;p01;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Hr11u1PrintsReadTheRowsAgreementUnderTheFirmsLetterheadAndTitle()
        {
            LogIn();
            var umowa = Contract("H1C-501", "Wrona", "Ewa");
            var agreement = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_umowy, d_umowy, d_od, d_do, formz) VALUES (:u, DATE '2020-01-01', DATE '2020-01-01', DATE '2020-12-31', 'P') RETURNING id", "u", umowa);
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, etatc, wynmc) VALUES (:u, DATE '2020-01-01', '1/1', 5200)", "u", umowa);

            var panel = Detail(umowa, "TBHR11UMOWY", "HR11U1");
            EdenPanels.SelectRow(panel, "id", agreement);
            // Each print reads the row's agreement, its latest engagement and the firm (the first asks for the firm's name or stamp);
            // none of them has a row routine, so the page holds the letterhead and the title.
            // HR11U1DRU3 takes the other header variant with no stamp asked for: the place for the employer's stamp.
            foreach (var (item, head, title) in new[] { ("TBHR11U1HR11U1DRU", "Firma Umowna;Verdana;10;1;0;0;0;10;8;0;", "Umowa o pracę"),
                ("TBHR11U1HR11U1DRU2", "Firma Umowna;Verdana;10;1;0;0;0;10;8;0;", "Umowa o pracę"),
                ("TBHR11U1HR11U1DRU3", "(pieczęć nagłówkowa pracodawcy);", "Umowa o pracę na czas wykonania określonej pracy") })
            {
                EdenHost.Dialogs.Clear();
                var printer = EdenPanels.RunReportItem(panel, item, false, "N");
                var lines = S1ReportTests.AllLines(printer);
                var name = item.Substring("TBHR11U1".Length);
                Assert.True(EdenHost.Dialogs.All(d => d.Contains("Drukować nazwę firmy")), string.Join(" | ", EdenHost.Dialogs));
                Assert.Contains(lines, line => line.StartsWith(name + ";STR;" + head));
                Assert.Contains(lines, line => line.StartsWith(name + ";STR;" + title + ";Verdana;13;1;"));
            }
            panel.MyForm.Dispose();
        }
    }
}

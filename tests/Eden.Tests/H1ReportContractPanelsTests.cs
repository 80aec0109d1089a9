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

            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HR11N4", "HR11N4");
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
    }
}

/*
 * Runs two reports from MMA1 tabs after a fresh login. RENKONTR lists customers from renumbering
 * rows and writes a CSV of those still to be completed. STDHELPD draws the shortcut key help. Both
 * tests read the first spooled page, check the report's own line format and expect no dialogs.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 013's administration and secretariat reports, started by their shipped RapGrid items on the module form MMA1 as the report window runs them.</summary>
    [Collection("Eden")]
    public class A1ReportTests
    {
        private static void LogIn() => EdenHost.LogInNewUser("edenrapa1", "Ewa Raport", "Rap#2026ortA1", "Firma Raportowa", "Tarnów", "DEM", 1);

        [Fact]
        public void RenkontrListsRenumberedCustomersAndWritesThoseToCompleteToTheCsv()
        {
            LogIn();
            EdenHost.Execute(
                "INSERT INTO kontr (nip, nr_kontr, skrot, nazwa1, nazwa2, ulica, kod, poczta) VALUES " +
                "(:nip1, 'K-OLD-1', 'ALFA', 'Alfa sp. z o.o.', NULL, 'ul. Długa 1', '33-100', 'Tarnów'), " +
                "(:nip2, 'K-OLD-2', 'BETA', 'Beta SA', 'Oddział', 'ul. Krótka 2', '30-001', 'Kraków')",
                "nip1", "1110000011", "nip2", "2220000022");
            // The rows cover three cases: the marker with spaces around it, a real new number, and
            // a marker whose old number K-NONE has no customer. The expected output shows the
            // spaces are ignored, only the first case reaches the CSV, and the third yields no
            // row.
            EdenHost.Execute("INSERT INTO renumeracja (pole_old, pole_new) VALUES ('K-OLD-1', ' UZUPEŁNIĆ '), ('K-OLD-2', 'K-NEW-2'), ('K-NONE', 'UZUPEŁNIĆ')");
            // The report saves to "C:\"; under Mono that is the folder "C:" in the working directory.
            var csv = Path.Combine("C:" + Path.DirectorySeparatorChar, "nowikontrahenci.csv");
            Directory.CreateDirectory(Path.GetDirectoryName(csv));
            // Removed beforehand so that File.Exists below proves this run wrote the file.
            File.Delete(csv);

            var panel = EdenPanels.OpenModuleTab("MMMODA1", "MMA1RENUMERACJA", "RENUMERACJA");
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, "BRENKONTR", false);

            var page = printer.myImage.Spooler[1];
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("RENKONTR;p21;Lp.;NIP;Skrót;Nazwa1;Nazwa2;Nazwa3;Ulica;Kod;Poczta;", page);
            Assert.Equal(new[]
            {
                "RENKONTR;p01;1;1110000011;ALFA;Alfa sp. z o.o.;;;ul. Długa 1;33-100;Tarnów;",
                "RENKONTR;p01;2;2220000022;BETA;Beta SA;Oddział;;ul. Krótka 2;30-001;Kraków;",
            }, page.Where(line => line.StartsWith("RENKONTR;p01;")));
            Assert.True(File.Exists(csv));
            // Only the customer still marked for completion is in the file, and its second field
            // is left empty.
            Assert.Equal(new[] { "1110000011,,ALFA,Alfa sp. z o.o.,,,ul. Długa 1,33-100,Tarnów," }, File.ReadAllLines(csv));
            File.Delete(csv);
            // Gone again: a "C:" folder in the working directory turns Mono's save dialogs for C:\ paths away.
            Directory.Delete(Path.GetDirectoryName(csv));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void StdhelpdDrawsOneLinePerShortcutKeyBelowTheHeader()
        {
            LogIn();

            var panel = EdenPanels.OpenModuleTab("MMMODA1", "MMA1UZYTKOWNICY", "AE03");
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, "BAE03STDHELPD", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var keys = printer.myImage.Spooler[1].Where(line => line.Contains(";Verdana;12;")).ToList();
            // Sixteen lines from y 40 to y 190 means a step of 10 per key: 40 + 15 × 10 = 190.
            Assert.Equal(16, keys.Count);
            Assert.Equal("STDHELPD;STR;F2 -  wejście w edycję rekordu/pola;Verdana;12;0;0;0;0;10;40;0;", keys[0]);
            Assert.Equal("STDHELPD;STR;Spacja -  zamknięcie komunikatu;Verdana;12;0;0;0;0;10;190;0;", keys[15]);
            printer.MyForm.Dispose();
        }
    }
}

/*
 * Checks that the letterhead drawn in a report header takes the firm's name, postal address and
 * tax number from the iksys.nf_cnf row. The test stores a firm record, logs in, runs a report item
 * from panel AE03 and reads the spooler entry at index 1, where each drawn item is one
 * semicolon-separated line of text, font, sizes and coordinates.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 003's letterhead NAGLOWEK0, run by a report's header (A91) inside Eden.</summary>
    [Collection("Eden")]
    public class LetterheadTests
    {
        [Fact]
        public void Naglowek0DrawsTheFirmFromTheDatabaseOnTheReportPage()
        {
            EdenHost.Connect();
            EdenHost.AddUser("edennag", "Anna Nowak", "Nag#2026lowek");
            EdenHost.Execute(
                "INSERT INTO iksys.nf_cnf (nazwa_linia_1, nazwa_linia_2, kodpo, poczta, ulica, numer, nip, idfirm, workstation_count) " +
                "VALUES (:n1, :n2, :kod, :poczta, :ulica, :numer, :nip, :idfirm, :stanowiska)",
                "n1", "Spółdzielnia Testowa", "n2", "Oddział Nagłówków", "kod", "30-001", "poczta", "Kraków",
                "ulica", "ul. Próbna", "numer", "12a", "nip", "6790001122", "idfirm", "DEM", "stanowiska", 1);
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn("edennag", "Nag#2026lowek"), string.Join(" | ", EdenHost.Dialogs));

            var panel = EdenPanels.OpenModuleTab("MMMODA1", "MMA1UZYTKOWNICY", "AE03");
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, "BAE03STDHELPD", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Each assertion below matches one whole line, so the text, font, flags and position
            // must all agree.
            var page = printer.myImage.Spooler[1];
            Assert.Contains("STDHELPD;STR;Spółdzielnia Testowa;Verdana;10;1;0;0;0;10;8;0;", page);
            Assert.Contains("STDHELPD;STR;Oddział Nagłówków;Verdana;10;1;0;0;0;10;12;0;", page);
            // The postal code and town are joined with a space into one string, as are the street
            // and number below. The field after the font size is 1 for the two name lines and 0
            // for the address lines.
            Assert.Contains("STDHELPD;STR;30-001 Kraków;Verdana;10;0;0;0;0;10;16;0;", page);
            Assert.Contains("STDHELPD;STR;ul. Próbna 12a;Verdana;10;0;0;0;0;10;20;0;", page);
            Assert.Contains("STDHELPD;STR;NIP: 6790001122;Verdana;10;0;0;0;0;10;24;0;", page);
            // The date line is built from today's date at run time, because the report prints the
            // current day.
            Assert.Contains("STDHELPD;STR;Kraków, dn. " + DateTime.Now.ToString("dd.MM.yyyy") + " r.;Verdana;10;0;0;0;0;200;8;0;1;", page);
            // Only the prefix and the suffix are checked, which leaves the title's horizontal
            // position free.
            Assert.Contains(page, line => line.StartsWith("STDHELPD;STR;Skróty klawiszowe;Verdana;11;1;0;0;0;") && line.EndsWith(";20;0;"));
            Assert.Contains("STDHELPD;NRS;Strona + | Strona +/ *;Verdana;10;0;0;0;0;200;16;0;1;", page);
            printer.MyForm.Dispose();
        }
    }
}

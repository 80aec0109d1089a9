using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>P1's "Uwaga służbowa" (SLUZBOWA on Raporty kadrowe): one letter a page.</summary>
    [Collection("Eden")]
    public class H1OfficialRemarkLettersTests
    {
        /// <summary>
        /// Two employees in work: the item draws each one's letter (its title and name) on a page of its own, the second on
        /// the second page, not drawn over the first.
        /// </summary>
        [Fact]
        public void EachEmployeesLetterIsDrawnOnAPageOfItsOwn()
        {
            EdenHost.LogInNewUser("edenuwaga154", "Urszula Uwaga", "Uwa#2026gaS154", "Firma Uwag", "Rzeszów", "DEM", 1);
            foreach (var (number, surname) in new[] { ("S154-1", "Spóźniony"), ("S154-2", "Nieobecny") })
            {
                var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES (:n, :s, 'Jan', 'P') RETURNING id", "n", number, "s", surname);
                EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-01-02')", "p", person);
            }

            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAPSLUZBOWA", false, new Dictionary<string, object>
            {
                { "WarSelekt", "per.nr_prac LIKE 'S154-%'" }, { "sort", "E" }, { "aktywne", true }, { "pieczec", false },
                { "data", new DateTime(2026, 6, 1) }, { "datap", new DateTime(2026, 6, 3) }, { "opis", "spóźnienie do pracy" },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var pages = printer.myImage.Spooler.OrderBy(p => p.Key).Select(p => p.Value.Where(line => line.StartsWith("SLUZBOWA;STR;")).ToList()).ToList();
            Assert.Equal(2, pages.Count);
            Assert.Equal(new[] { 1, 1 }, pages.Select(page => page.Count(line => line.StartsWith("SLUZBOWA;STR;Uwaga służbowa;"))));
            Assert.Contains(pages[0], line => line.StartsWith("SLUZBOWA;STR;Spóźniony Jan;"));
            Assert.Contains(pages[1], line => line.StartsWith("SLUZBOWA;STR;Nieobecny Jan;"));
            printer.MyForm.Dispose();
        }
    }
}

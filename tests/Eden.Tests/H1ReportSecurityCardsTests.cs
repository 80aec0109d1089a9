/*
 * Checks that the report item on the HR07B panel prints only the cards whose kind matches the
 * selected row. Each card line carries either the employee number or the contractor number,
 * depending on its `zlepr` value.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 016's security card list, started by its item on the cards' panel HR07B of 171_report_h1_security_cards.sql.</summary>
    [Collection("Eden")]
    public class H1ReportSecurityCardsTests
    {
        /// <summary>
        /// Inserts a `ka_perso` row, then a `ka_legit_ochr` card that points at it. It returns the
        /// card id as the raw object from Scalar, so it can be passed straight to SelectRow. Every
        /// card gets the same issue date, and the assertions expect that date.
        /// </summary>
        private static object Card(string kind, string number, string zlepr, string employeeNo, string contractorNo, string surname)
        {
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nr_zlec, nazwisko, imie) VALUES (:np, :nz, :n, 'Adam') RETURNING id",
                "np", employeeNo, "nz", contractorNo, "n", surname);
            return EdenHost.Scalar("INSERT INTO ka_legit_ochr (id_ka_perso, rodzaj, numer, zlepr, d_wydania) VALUES (:p, :r, :nr, :z, DATE '2026-02-03') RETURNING id",
                "p", perso, "r", kind, "nr", number, "z", zlepr);
        }

        [Fact]
        public void Bhr07bdru2ListsTheCardsOfTheRowsKindWithTheEmployeeOrContractorNumber()
        {
            EdenHost.LogInNewUser("edenraph1o", "Halina Kadrowa", "Rap#2026ortH1o", "Firma Ochrona", "Krosno", "DEM", 1);
            // Only this card's row is selected, and its kind decides which cards are listed.
            var card = Card("H1O-A", "L-01", "P", "H1O-P1", "H1O-Z1", "Wrona");
            Card("H1O-A", "L-02", "Z", "H1O-P2", "H1O-Z2", "Sowa");
            // This card is of another kind, so it must be left out; the count of two rows checks
            // that.
            Card("H1O-B", "L-03", "P", "H1O-P3", "H1O-Z3", "Czapla");

            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HR07B", "HR07B");
            EdenPanels.SelectRow(panel, "id", card);
            // Cleared after the panel opens, so the later count holds only the report run's
            // dialogs.
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, "TBHR07BBHR07BDRU2", false);
            var rows = printer.myImage.Spooler[1].Where(line => line.StartsWith("BHR07BDRU2;p01;")).OrderBy(line => line).ToList();

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains(printer.myImage.Spooler[1], line => line.Contains("Wykaz legitymacji"));
            Assert.Equal(2, rows.Count);
            // With `zlepr` 'P' the line shows the employee number (H1O-P1); with 'Z' it shows the
            // contractor number (H1O-Z2).
            Assert.Contains(rows, line => line.Contains(";L-01;P H1O-P1;Wrona Adam;2026-02-03"));
            Assert.Contains(rows, line => line.Contains(";L-02;Z H1O-Z2;Sowa Adam;2026-02-03"));
            printer.MyForm.Dispose();
        }
    }
}

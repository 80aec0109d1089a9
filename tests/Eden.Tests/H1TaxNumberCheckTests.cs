/*
 * Checks that the KONTPESNIP report from the P1 report panel lists a person whose data fail a
 * check and leaves out one whose data pass. Each test logs in a DEM user, inserts people whose
 * nr_prac begins with NIP-, and runs the report filtered to those people. It then asserts that no
 * dialog came up and that exactly one p01 line printed, with the expected content. The inserted
 * rows are deleted in a finally block.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>KONTPESNIP from the P1 report panel: the people whose tax number (iksys.valid_nip), PESEL, birth date or sex is wrong.</summary>
    [Collection("Eden")]
    public class H1TaxNumberCheckTests
    {
        [Fact]
        public void KontpesnipListsAWrongTaxNumberAndLeavesARightOneOut()
        {
            EdenHost.LogInNewUser("edenkontnip", "Halina Kadrowa", "Rap#2026Nip", "Firma Kadrowa", "Rzeszów", "DEM", 1);
            // 44051401359: a right PESEL of a man born 14 May 1944.
            EdenHost.Execute("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac, nip, pesel, d_urodzenia, plec) VALUES " +
                "('NIP-01', 'Dobry', 'Adam', 'P', '526-000-12-46', '44051401359', DATE '1944-05-14', 'M'), " +
                "('NIP-02', 'Zły', 'Piotr', 'P', '5260001247', '44051401359', DATE '1944-05-14', 'M')");
            try
            {
                // WarSelekt narrows the report to the NIP- rows, so people already in ka_perso
                // print no p01 line; Assert.Single depends on this.
                var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAPKONTPESNIP", false,
                    new Dictionary<string, object> { { "WarSelekt", "nr_prac LIKE 'NIP-%'" } });

                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // Both rows share the PESEL, birth date and sex, and differ only in the tax
                // number. NIP-01's dashed form passes, and NIP-02 alone is listed. The column
                // before the trailing separator holds the failing checks' letters, here N.
                Assert.Equal("KONTPESNIP;p01;1;NIP-02;;Zły Piotr;5260001247;44051401359;1944-05-14 00:00:00;M;N;",
                    Assert.Single(printer.myImage.Spooler[1].Where(line => line.StartsWith("KONTPESNIP;p01;"))));
                printer.MyForm.Dispose();
            }
            finally
            {
                // Running in finally clears the NIP- rows even after a failed assertion, so each
                // test starts with only its own rows.
                EdenHost.Execute("DELETE FROM ka_perso WHERE nr_prac LIKE 'NIP-%'");
            }
        }

        [Fact]
        public void KontpesnipListsAPersonWithNoBirthDateOrSexAsNotMatchingThePesel()
        {
            EdenHost.LogInNewUser("edenkontnip", "Halina Kadrowa", "Rap#2026Nip", "Firma Kadrowa", "Rzeszów", "DEM", 1);
            // A right tax number and PESEL, the birth date and sex left empty.
            EdenHost.Execute("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac, nip, pesel) VALUES ('NIP-03', 'Pusty', 'Jan', 'P', '5260001246', '44051401359')");
            try
            {
                var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAPKONTPESNIP", false,
                    new Dictionary<string, object> { { "WarSelekt", "nr_prac LIKE 'NIP-%'" } });

                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // With d_urodzenia and plec left null, their columns print empty and the letters D
                // and S are flagged, while the tax number passes.
                Assert.Equal("KONTPESNIP;p01;1;NIP-03;;Pusty Jan;5260001246;44051401359;;;D  S;",
                    Assert.Single(printer.myImage.Spooler[1].Where(line => line.StartsWith("KONTPESNIP;p01;"))));
                printer.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ka_perso WHERE nr_prac LIKE 'NIP-%'");
            }
        }
    }
}

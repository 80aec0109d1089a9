using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's list of bank accounts BS03, from its item on the bank accounts panel KS11.</summary>
    [Collection("Eden")]
    public class F1ReportBankAccountsListTests
    {
        [Fact]
        public void Bs03ListsKs11sAccountsWithTheirContractorOrEmployee()
        {
            EdenHost.LogInNewUser("edenbs03f1", "Leon Księgowy", "Led#2026pF1", "Firma Księgi", "Kielce", "FKS", 1);
            var kontr = EdenHost.Scalar("INSERT INTO kontr (nip, skrot, kod, poczta, ulica) VALUES ('951-BS03', 'Stal BS03', '25-001', 'Kielce', 'Polna 3') RETURNING id");
            var kk = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr);
            var prac = EdenHost.Scalar("INSERT INTO ka_perso (nip, imie, nazwisko) VALUES ('952-BS03', 'Jan', 'Bankowy') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, kod_pocztowy, poczta, ulica) VALUES (:p, '2', '26-600', 'Radom', 'Leśna 1')", "p", prac);
            var kp = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_perso) VALUES ('P', :p) RETURNING id", "p", prac);
            EdenHost.Execute("INSERT INTO ks_rach_bank (id_kontr_perso, lp, prefix, bank1, bank2, bank3) VALUES " +
                "(:k, 1, 'PL', '61', '10901014', '0000071219812874'), (:p, 2, NULL, '27', '11402004', '0000300201355387')", "k", kk, "p", kp);
            var panel = F1AlgorTests.OpenPanel("MMF1KS11", "KS11");

            var printer = EdenPanels.RunReportItem(panel, "F1RBS03", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var rows = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value)
                .Where(l => l.StartsWith("BS03;p03;") && l.Contains("-BS03;")).Select(l => l.Substring(l.IndexOf(';', 9) + 1));
            // Kind, NIP, name and address of the contractor or of the employee (his address of kind 2), the account's number among
            // his, its prefix and its number in groups of four.
            Assert.Equal(new[]
            {
                "K;951-BS03;Stal BS03;25-001 Kielce Polna 3;1;PL;61;1090 1014;0000 0712 1981 2874;",
                "P;952-BS03;Jan Bankowy;26-600 Radom Leśna 1;2;;27;1140 2004;0000 3002 0135 5387;",
            }, rows.OrderBy(l => l));
            printer.MyForm.Dispose();
        }
    }
}

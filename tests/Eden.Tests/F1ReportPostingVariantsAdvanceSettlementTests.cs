using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's reports on F1 panels shipped by 006: the posting variants' print BSA07DRU on SA07 and the advance settlement form BKR04RAPDR1C on the cash report's lines KR04RAP, from their shipped items.</summary>
    [Collection("Eden")]
    public class F1ReportPostingVariantsAdvanceSettlementTests
    {
        private static List<string> Lines(MyPrinter printer) =>
            printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();

        [Fact]
        public void Bsa07druPrintsTheVariantsRowsWithTheirSymbolAndTheLegend()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("DELETE FROM dekre WHERE tdekr = 'SA7D'");
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('S7D') RETURNING id");
            EdenHost.Execute("INSERT INTO dekre (modul, tdekr, ldekr, wariant, typam, lporz, opera, konto, sklad, opis, id_sl_sd, netto_brutto) VALUES " +
                "('S', 'SA7D', 'T', '1', 'W', 1, 1, '201-7', 'brutto', 'Należność', :sd, 'B'), ('S', 'SA7D', 'T', '1', 'W', 2, 2, '731-7', 'netto', 'Przychód', NULL, 'N')", "sd", sd);
            var panel = F1AlgorTests.OpenPanel("MMF1SA07", "SA07");

            var printer = EdenPanels.RunReportItem(panel, "F1RBSA07DRU", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = Lines(printer);
            // Each of the register's lines with its module, register, kind, number, side, account, scheme, description, symbol and net/gross.
            Assert.Equal(new[] { "S;SA7D;T;1;1;201-7;brutto;Należność;S7D;B;", "S;SA7D;T;2;2;731-7;netto;Przychód;;N;" },
                lines.Where(l => l.StartsWith("BSA07DRU;p03;") && l.Contains(";SA7D;")).Select(l => l.Substring(l.IndexOf(";S;") + 1)));
            Assert.Contains("BSA07DRU;l01;N/B:;Ceny netto/brutto B-brutto, N-netto;", lines);
            printer.MyForm.Dispose();
        }
    }
}

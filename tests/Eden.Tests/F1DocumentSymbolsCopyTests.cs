using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's copy of the document symbols to the next books (BKF05O routine 4, iksys.ks_przepisz_slsd), from the chart of accounts' strip.</summary>
    [Collection("Eden")]
    public class F1DocumentSymbolsCopyTests
    {
        [Fact]
        public void Bkf05oCopiesTheSymbolsTheNextBooksLack()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("INSERT INTO ksiegi (rok, ksiegi) SELECT r, 1 FROM (VALUES (1985), (1986)) v (r) WHERE NOT EXISTS (SELECT 1 FROM ksiegi WHERE rok = v.r)");
            EdenHost.Execute("INSERT INTO sl_sd (sd, rok, ksiegi, opis, rej_vat) VALUES ('KP', 1985, 1, 'Kasa przyjmie', 'K'), ('FZ', 1985, 1, 'Faktury zakupu', 'Z'), " +
                "('FZ', 1986, 1, 'Zakup', NULL), ('XX', 1985, 2, 'Inne księgi', NULL)");
            try
            {
                var panel = F1AlgorTests.OpenPanel("MMF1KF05", "KF05", ":rok", (short)1985, ":ksiegi", (short)1, ":rokM", (short)1985);
                EdenPanels.Click(panel, "F1KF05PRZEPISZSD", "Yes", "OK");
                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("na rok obrotowy 1986(1) ?") && dialogs.Contains("Symbole dowodów zostały przepisane na rok 1986"), dialogs);
                // The symbol 1986 lacked comes with its settings; the one it had stays as it was.
                Assert.Equal("FZ:Zakup: KP:Kasa przyjmie:K", EdenHost.Scalar("SELECT string_agg(sd || ':' || opis || ':' || coalesce(rej_vat, ''), ' ' ORDER BY sd) FROM sl_sd WHERE rok = 1986 AND ksiegi = 1"));
                panel.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM sl_sd WHERE rok IN (1985, 1986)");
            }
        }
    }
}

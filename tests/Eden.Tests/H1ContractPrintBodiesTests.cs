using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The employment contract's prints on P1's agreements (HR11U1) drawing the contract's body.</summary>
    [Collection("Eden")]
    public class H1ContractPrintBodiesTests
    {
        /// <summary>
        /// An employee with his address, an employment with its agreement and engagement (5200 a month, the component's
        /// texts marked for the contract): "Umowa o pracę" and its second print, from their items on the agreements under
        /// the employment, each draw below the letterhead and title the contract's lines down the page.
        /// </summary>
        [Fact]
        public void TheContractPrintsDrawTheirBodyBelowTheTitle()
        {
            EdenHost.LogInNewUser("edenumowa132", "Urszula Umowna", "Umo#2026H132", "Firma Zatrudniająca", "Krosno", "DEM", 1);
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('U132', 'Pracowita', 'Anna') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, kod_pocztowy, poczta, miejscowosc, ulica, nr_domu) VALUES (:p, '2', DATE '2020-01-01', '38400', 'Krosno', 'Krosno', 'Długa', '5')", "p", person);
            var employment = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-01-02') RETURNING id", "p", person);
            var agreement = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_umowy, id_ka_perso, d_umowy, d_od, d_do, formz, tresc) VALUES (:u, :p, DATE '2026-01-02', DATE '2026-01-02', " +
                "DATE '2026-12-31', 'na czas określony', 'Pracownik zobowiązuje się do zachowania tajemnicy.') RETURNING id", "u", employment, "p", person);
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, etatc, wynmc) VALUES (:u, DATE '2026-01-02', '1/1', 5200)", "u", employment);
            EdenHost.Execute("UPDATE pl_skladniki SET nazwa_przed = 'wynagrodzenie zasadnicze', nazwa_po = 'zł brutto miesięcznie', druk_um = true WHERE kodskl = 'wynmc'");
            EdenHost.Execute("INSERT INTO pl_skladniki (kodskl, nazskl, t_root, nazwa_przed, nazwa_po, druk_um) SELECT 'wynmc', 'Wynagrodzenie', 'ka_angaze', 'wynagrodzenie zasadnicze', 'zł brutto miesięcznie', true " +
                "WHERE NOT EXISTS (SELECT 1 FROM pl_skladniki WHERE kodskl = 'wynmc')");
            var employments = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HR11", "HR11");
            try
            {
                EdenPanels.SelectRow(employments, "id", employment);
                EdenPanels.Click(employments, "TBHR11UMOWY");
                var agreements = employments.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR11U1");
                EdenPanels.SelectRow(agreements, "id", agreement);
                // The page's own pixels (96 an inch): the title at 45 mm, the body below 52 mm.
                int Px(int mm) => mm * 96 * 10 / 254;
                foreach (var report in new[] { "HR11U1DRU", "HR11U1DRU2" })
                {
                    var page = N1StockReportPagesTests.Page(agreements, "TBHR11U1" + report, report, "N");
                    Assert.True(EdenHost.Dialogs.All(d => d.Contains("Drukować nazwę firmy")), report + ": " + string.Join(" | ", EdenHost.Dialogs));
                    var body = N1StockReportPagesTests.Ink(page, Px(52), Px(200));
                    Assert.True(body > 500, report + ": the body's ink " + body);
                }
            }
            finally
            {
                employments.MyForm.Dispose();
            }
        }
    }
}

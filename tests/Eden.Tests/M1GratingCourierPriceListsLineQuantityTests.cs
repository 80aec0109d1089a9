using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The gratings' courier price lists PRS05 copied by PRS05COPY, and a production list line's quantity taken from its package line (PRR03POZ_id_kr_paczki_spec), started from their shipped tab, button and column.</summary>
    [Collection("Eden")]
    public class M1GratingCourierPriceListsLineQuantityTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Prs05CopiesAPriceListWithItsRatesFromTheDateAskedAndCopiesNothingWhenRefused()
        {
            EdenHost.Connect();
            var list = Id("INSERT INTO kraty.sl_kurier_cennik (data_od, bloka, pr_dodatku) VALUES ('2031-01-01', true, 12.5)");
            EdenHost.Execute("INSERT INTO kraty.sl_kurier_cennik_poz (id_sl_kurier_cennik, il_km, waga, cena) VALUES (:c, 50, 100, 40), (:c, 100, 500, 75.5)", "c", list);
            var panel = M1Shipped.Open("edenprs05", "PRS05");
            try
            {
                Assert.Contains("Kopiowanie anulowane.", M1Shipped.Run(panel, list, "M1PRS05COPY", "No", "OK"));
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM kraty.sl_kurier_cennik WHERE data_od >= '2031-01-01'"));

                M1Shipped.Run(panel, list, "M1PRS05COPY", "Yes", "2031-06-15");
                Assert.Equal("2031-06-15 False 12.50 | 50.00 100.000 40.00; 100.00 500.000 75.50", Convert.ToString(EdenHost.Scalar(
                    "SELECT c.data_od || ' ' || CASE WHEN c.bloka THEN 'True' ELSE 'False' END || ' ' || c.pr_dodatku || ' | ' || " +
                    "string_agg(p.il_km || ' ' || p.waga || ' ' || p.cena, '; ' ORDER BY p.il_km) FROM kraty.sl_kurier_cennik c " +
                    "JOIN kraty.sl_kurier_cennik_poz p ON p.id_sl_kurier_cennik = c.id WHERE c.id <> :c AND c.data_od >= '2031-01-01' GROUP BY c.id", "c", list)));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.sl_kurier_cennik_poz WHERE id_sl_kurier_cennik IN (SELECT id FROM kraty.sl_kurier_cennik WHERE data_od >= '2031-01-01'); " +
                    "DELETE FROM kraty.sl_kurier_cennik WHERE data_od >= '2031-01-01'");
            }
        }

        [Fact]
        public void Prr03pozLineTakesItsPackageLinesQuantityOnlyWhileItHasNone()
        {
            EdenHost.Connect();
            var package = Id("INSERT INTO kraty.kr_paczki (paczkanr) VALUES (41)");
            var packageLine = Id("INSERT INTO kraty.kr_paczki_spec (id_kr_paczki, ilosc) VALUES (:p, 7.5)", "p", package);
            var list = Id("INSERT INTO kraty.kr_listyproduk (rok_kal, nrlistyproduk, id_kr_paczki, status) VALUES (2031, 41, :p, 0)", "p", package);
            var counted = Id("INSERT INTO kraty.kr_listyproduk_spec (id_kr_listyproduk, ilosc) VALUES (:l, 3)", "l", list);
            var master = M1Shipped.Open("edenprr03pozil", "PRR03");
            try
            {
                var lines = M1Shipped.Spec(master, list, "M1PRR03POZ", "PRR03POZ");
                var c = lines.ControlPanelController;
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                Assert.True(c.IsEdit, Dialogs);
                c.SetCellValue("id_kr_paczki_spec", packageLine);
                c.RunAlgorCv(3, "id_kr_paczki_spec");
                Assert.Equal(7.5m, Convert.ToDecimal(c.GetCellValue("ilosc")));
                c.CancelEdit();

                EdenPanels.SelectRow(lines, "id", counted);
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; }, "OK");
                Assert.True(c.IsEdit, Dialogs);
                c.SetCellValue("id_kr_paczki_spec", packageLine);
                c.RunAlgorCv(3, "id_kr_paczki_spec");
                Assert.Equal(3m, Convert.ToDecimal(c.GetCellValue("ilosc")));
                c.CancelEdit();
            }
            finally
            {
                master.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kr_listyproduk_spec WHERE id_kr_listyproduk = :l; DELETE FROM kraty.kr_listyproduk WHERE id = :l; " +
                    "DELETE FROM kraty.kr_paczki_spec WHERE id_kr_paczki = :p; DELETE FROM kraty.kr_paczki WHERE id = :p", "l", list, "p", package);
            }
        }
    }
}

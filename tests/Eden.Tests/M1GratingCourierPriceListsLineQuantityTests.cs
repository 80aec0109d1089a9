/*
 * Drives four gratings screens against rows inserted straight into the database, and each test
 * removes its rows again in its finally block. A courier price list is copied after a Yes/No
 * question and a date answer. A production list line takes a package line's quantity only while it
 * has none. An order letter's table line takes an item's name and unit. A route's distance becomes
 * an order's shipping kilometres only where the order has none. Recorded dialog texts are cleared
 * before each checked action and are used as assertion messages.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The gratings' courier price lists PRS05 copied by PRS05COPY, a production list line's quantity taken from its package line (PRR03POZ_id_kr_paczki_spec), an order letter's table's item (PRR02OFERT below PRR02P) and an order's route distance taken as its shipping kilometres (PRR01_MAPA_KM on PRR02_MAPA), started from their shipped tabs, buttons and columns.</summary>
    [Collection("Eden")]
    public class M1GratingCourierPriceListsLineQuantityTests
    {
        /// <summary>
        /// Joins every recorded dialog text with " | ", so a failed assertion shows what the
        /// program said.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Appends RETURNING id to the statement and converts the returned value to long, so sql
        /// must be a single INSERT without its own RETURNING clause; nameValuePairs go on to Scalar
        /// as given.
        /// </summary>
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
                // Answering No to the copy question and OK to the message must cancel the copy,
                // leaving the source as the only list from that start date onward.
                Assert.Contains("Kopiowanie anulowane.", M1Shipped.Run(panel, list, "M1PRS05COPY", "No", "OK"));
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM kraty.sl_kurier_cennik WHERE data_od >= '2031-01-01'"));

                // Answering Yes and then giving a date makes the copy; the expected row has that
                // date, bloka off although the source has it on, the same addition percentage, and
                // both rate lines in il_km order.
                M1Shipped.Run(panel, list, "M1PRS05COPY", "Yes", "2031-06-15");
                Assert.Equal("2031-06-15 False 12.50 | 50.00 100.000 40.00; 100.00 500.000 75.50", Convert.ToString(EdenHost.Scalar(
                    "SELECT c.data_od || ' ' || CASE WHEN c.bloka THEN 'True' ELSE 'False' END || ' ' || c.pr_dodatku || ' | ' || " +
                    "string_agg(p.il_km || ' ' || p.waga || ' ' || p.cena, '; ' ORDER BY p.il_km) FROM kraty.sl_kurier_cennik c " +
                    "JOIN kraty.sl_kurier_cennik_poz p ON p.id_sl_kurier_cennik = c.id WHERE c.id <> :c AND c.data_od >= '2031-01-01' GROUP BY c.id", "c", list)));
            }
            finally
            {
                panel.MyForm.Dispose();
                // The copy's id is never read, so the copy is removed by its start date, with the
                // rate lines deleted before the lists they point to.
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
                // Opens the lines panel of the inserted production list from the PRR03 master.
                var lines = M1Shipped.Spec(master, list, "M1PRR03POZ", "PRR03POZ");
                var c = lines.ControlPanelController;
                EdenHost.Dialogs.Clear();
                // Adding must leave the panel in edit mode; the recorded dialogs are the failure
                // message.
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                Assert.True(c.IsEdit, Dialogs);
                c.SetCellValue("id_kr_paczki_spec", packageLine);
                // A new line has no quantity, so routine 3 on the package line's column copies the
                // package line's 7.5.
                c.RunAlgorCv(3, "id_kr_paczki_spec");
                Assert.Equal(7.5m, Convert.ToDecimal(c.GetCellValue("ilosc")));
                c.CancelEdit();

                EdenPanels.SelectRow(lines, "id", counted);
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; }, "OK");
                Assert.True(c.IsEdit, Dialogs);
                c.SetCellValue("id_kr_paczki_spec", packageLine);
                // The stored line already has 3, so the same rule must leave it at 3 rather than
                // 7.5.
                c.RunAlgorCv(3, "id_kr_paczki_spec");
                Assert.Equal(3m, Convert.ToDecimal(c.GetCellValue("ilosc")));
                c.CancelEdit();
            }
            finally
            {
                master.MyForm.Dispose();
                // Lines are deleted before their list, and package lines before their package, so
                // child rows go first.
                EdenHost.Execute("DELETE FROM kraty.kr_listyproduk_spec WHERE id_kr_listyproduk = :l; DELETE FROM kraty.kr_listyproduk WHERE id = :l; " +
                    "DELETE FROM kraty.kr_paczki_spec WHERE id_kr_paczki = :p; DELETE FROM kraty.kr_paczki WHERE id = :p", "l", list, "p", package);
            }
        }

        [Fact]
        public void Prr02ofertAnItemChosenOnAnOrderLettersTableGivesItsNameAndUnit()
        {
            EdenHost.Connect();
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('kpl')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) VALUES ('ST-40', 'Stopień schodowy 40', :j)", "j", unit);
            var order = Id("INSERT INTO kraty.kr_zlec DEFAULT VALUES");
            var letter = Id("INSERT INTO kraty.kr_zlec_ofer (id_kr_zlec, rodzaj, tabela) VALUES (:z, 'Z', 1)", "z", order);
            var line = Id("INSERT INTO kraty.kr_zlec_ofer_t (id_kr_zlec_ofer, lporz, nazwa) VALUES (:l, 1, 'stara')", "l", letter);
            var panel = M1Shipped.Open("edenprr02oft", "PRR02");
            try
            {
                EdenPanels.SelectRow(panel, "id", order);
                // The table tab is reached through the order, then its PRR02P letters tab and the
                // chosen letter, each selection feeding the next tab.
                var letters = EdenPanels.ShowTab(panel, "PRR02P");
                EdenPanels.SelectRow(letters, "id", letter);
                var table = EdenPanels.ShowTab(letters, "PRR02OFERT");
                var controller = table.ControlPanelController;
                EdenPanels.SelectRow(table, "id", line);
                EdenHost.Dialogs.Clear();
                // The name and unit are read before CancelEdit ends the edit, and any dialog along
                // the way is answered OK.
                var text = EdenPanels.WithAnswers(() =>
                {
                    controller.BeginEdit();
                    controller.SetCellValue("id_mg_slin", item);
                    controller.RunAlgorCv(3, "id_mg_slin");
                    var read = controller.GetCellValue("nazwa") + " " + controller.GetCellValue("id_mg_jmiar");
                    controller.CancelEdit();
                    return read;
                }, "OK");

                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                // The unit column holds the unit's id, so the expected text is the item's name
                // followed by that id.
                Assert.Equal("Stopień schodowy 40 " + unit, text);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kr_zlec_ofer_t WHERE id = :t; DELETE FROM kraty.kr_zlec_ofer WHERE id = :l; DELETE FROM kraty.kr_zlec WHERE id = :z",
                    "t", line, "l", letter, "z", order);
            }
        }

        /// <summary>Clicks the order's map's "Przepisz dystans" on the order's route; returns the dialogs' texts.</summary>
        private static string Copy(Eden.Src.Gui.Controls.MyControlPanel orders, long order, long route)
        {
            EdenPanels.SelectRow(orders, "id", order);
            var map = EdenPanels.ShowTab(orders, "PRR02_MAPA");
            EdenPanels.SelectRow(map, "id", route);
            // Clearing just before the click makes the returned text belong to this click alone.
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(map, "M1PRR02MAPAKM", "OK");
            return Dialogs;
        }

        [Fact]
        public void Prr02mapaTheRoutesDistanceBecomesTheOrdersShippingKilometresOnlyWhereItHasNone()
        {
            EdenHost.Connect();
            var order = Id("INSERT INTO kraty.kr_zlec (data_zlec) VALUES ('2031-03-02')");
            var counted = Id("INSERT INTO kraty.kr_zlec (data_zlec, il_km_wysylka) VALUES ('2031-03-03', 40)");
            var route = Id("INSERT INTO kraty.kr_mapy (id_kr_zlec, origin_adr0, destin_adr0, distance_v) VALUES (:z, 'Kraków', 'Rzeszów', '166200')", "z", order);
            var other = Id("INSERT INTO kraty.kr_mapy (id_kr_zlec, origin_adr0, destin_adr0, distance_v) VALUES (:z, 'Kraków', 'Tarnów', '84100')", "z", counted);
            var panel = M1Shipped.Open("edenprr02km", "PRR02");
            try
            {
                // The first order has no shipping kilometres, so the copy must raise no dialog.
                Assert.Equal("", Copy(panel, order, route));
                // The second order already has 40 kilometres, so the copy is refused with a
                // message.
                Assert.Contains("Przepisanie niemożliwe.", Copy(panel, counted, other));
                // The order inserted first, whose route has distance_v 166200, is expected at
                // 166.00; the other order keeps 40.00.
                Assert.Equal("166.00 40.00", Convert.ToString(EdenHost.Scalar("SELECT string_agg(il_km_wysylka::text, ' ' ORDER BY id) FROM kraty.kr_zlec WHERE id IN (:a, :b)", "a", order, "b", counted)));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kr_mapy WHERE id IN (:m, :n); DELETE FROM kraty.kr_zlec WHERE id IN (:a, :b)", "m", route, "n", other, "a", order, "b", counted);
            }
        }
    }
}

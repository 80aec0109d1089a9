using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Stocktaking jobs whose work is a server function written from its callers, each run from its shipped item.</summary>
    [Collection("Eden")]
    public class ServerFunctionStocktakingTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Types the year into the panel's toolbar field PANEL_rok, as the stocktake jobs read it, and sets the form's working month to this month.</summary>
        private static MyControlPanel ThisYear(MyControlPanel panel)
        {
            panel.ToolStrips.SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(item => item.Name == panel.Name + "_rok").Text = DateTime.Now.Year.ToString();
            panel.MyForm.SaveView(":mc", (short)DateTime.Now.Month);
            return panel;
        }

        /// <summary>A stocktake group of this year in a new warehouse, counted on 31 March, its differences to be posted today (the module's open month).</summary>
        private static long Group(out string grupa, out long store)
        {
            EdenHost.Connect();
            // A name of its own: the jobs find the group by its name and year.
            grupa = "ZC" + Guid.NewGuid().ToString("N").Substring(0, 6);
            store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES (:g, 'Inwentaryzacja')", "g", grupa);
            return Id("INSERT INTO mg_grupy_inw (grupa, rok, id_mg_magazyny, d_inw, d_dopisania, roznice_dopisano) VALUES (:g, :y, :m, make_date(:y, 3, 31), current_date, false)",
                "g", grupa, "y", DateTime.Now.Year, "m", store);
        }

        [Fact]
        public void AsnzcenamiPricesTheGroupsCountFromTheWarehousesStockCards()
        {
            var group = Group(out var grupa, out var store);
            long Item(string indek) => Id("INSERT INTO mg_slin (indek, nazwa) VALUES (:i, :i)", "i", indek);
            long Card(long item, decimal price, decimal stock, int month)
            {
                var card = Id("INSERT INTO mg_kmg (id_mg_magazyny, id_mg_slin, cena0, rok) VALUES (:m, :s, :c, :y)", "m", store, "s", item, "c", price, "y", DateTime.Now.Year);
                EdenHost.Execute("INSERT INTO mg_kmg_mc (id_mg_kmg, mc, mc_przychody_ilosc) VALUES (:k, :mc, :q)", "k", card, "mc", month, "q", stock);
                return card;
            }
            long a = Item("ZC1-A"), b = Item("ZC1-B"), c = Item("ZC1-C"), d = Item("ZC1-D");
            // A on two cards (8 at 2.00, 5 at 3.00), B 4 at 5.00 by March (100 more in May), D 1 at 7.00; C on no card.
            Card(a, 2m, 8m, 1); Card(a, 3m, 5m, 2); var cardB = Card(b, 5m, 4m, 3); Card(d, 7m, 1m, 1);
            EdenHost.Execute("INSERT INTO mg_kmg_mc (id_mg_kmg, mc, mc_przychody_ilosc) VALUES (:k, 5, 100)", "k", cardB);
            // Counted: 15 of A and 3 of B on sheet 1, 2 of C on sheet 2; D not counted.
            var sheet = Id("INSERT INTO mg_asn_bc (id_mg_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", group);
            var sheet2 = Id("INSERT INTO mg_asn_bc (id_mg_grupy_inw, nr_arkusza, nr_zrodlowy) VALUES (:g, 2, 'ZC1/2')", "g", group);
            EdenHost.Execute("INSERT INTO mg_asn_bc_poz (id_mg_asn_bc, id_mg_slin, lporz, ilosc) VALUES (:s, :a, 1, 15), (:s, :b, 2, 3), (:t, :c, 1, 2)",
                "s", sheet, "t", sheet2, "a", a, "b", b, "c", c);
            var panel = ThisYear(M1Shipped.Open("edenasnzc", "MI02"));

            var dialogs = M1Shipped.Run(panel, sheet, "M1ASNZCENAMI", "Yes", "OK", "OK");

            Assert.True(dialogs.Contains("Czy wygenerować arkusze inwentaryzacyjne z cenami dla grupy " + grupa) && dialogs.Contains("Generowanie arkuszy dla grupy " + grupa + " zostało zakończone")
                && dialogs.Contains("Wystąpiły pozycje z zerowymi cenami"), dialogs);
            // A's 15 fill its cards in turn, the 2 over their stock on the last; C counted with no card has no price; D goes on one more sheet.
            Assert.Equal("1|1|ZC1-A|8|8|2; 1|2|ZC1-A|7|5|3; 1|3|ZC1-B|3|4|5; 2|ZC1/2|1|ZC1-C|2|0; 3|1|ZC1-D|0|1|7", EdenHost.Scalar(
                "SELECT string_agg(concat_ws('|', a.nr_arkusza, a.nr_zrodlowy, p.lporz, s.indek, p.i_spisana::float8, p.i_kartotek::float8, p.cena::float8), '; ' ORDER BY a.nr_arkusza, p.lporz) " +
                "FROM mg_asn_zc a JOIN mg_asn_zc_poz p ON p.id_mg_asn_zc = a.id JOIN mg_slin s ON s.id = p.id_mg_slin WHERE a.id_mg_grupy_inw = :g", "g", group));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void InwdopisaniePostsTheGroupsSurplusesAndShortagesAsRiDocuments()
        {
            var group = Group(out var grupa, out var store);
            EdenHost.Execute("INSERT INTO mg_dowody (typdo, opera, nazwa) SELECT t, o, 'Różnice inwentaryzacyjne' FROM (VALUES ('RI+', '1'), ('RI-', '2')) v (t, o) " +
                "WHERE NOT EXISTS (SELECT 1 FROM mg_dowody WHERE typdo = v.t)");
            var differences = Id("INSERT INTO mg_roznice_inw (id_mg_grupy_inw) VALUES (:g)", "g", group);
            foreach (var line in new[] { new object[] { "ZC2-A", 2m, 3m }, new object[] { "ZC2-B", -1m, 5m }, new object[] { "ZC2-C", 0m, 4m }, new object[] { "ZC2-D", 1.5m, 1.2m } })
            {
                var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES (:i, :i)", "i", line[0]);
                EdenHost.Execute("INSERT INTO mg_rinw_poz (id_mg_roznice_inw, id_mg_slin, lporz, i_roznic, cena) VALUES (:r, :s, (SELECT count(*) + 1 FROM mg_rinw_poz WHERE id_mg_roznice_inw = :r), :q, :c)",
                    "r", differences, "s", item, "q", line[1], "c", line[2]);
            }
            var panel = M1Shipped.Open("edeninwdop", "MI04");

            var dialogs = M1Shipped.Run(panel, differences, "M1INWDOPISANIE", "Yes", "OK");

            Assert.True(dialogs.Contains("Dopisanie różnic inwentaryzacyjnych dla grupy " + grupa + " zakończone"), dialogs);
            // Surpluses on RI+, the shortage on RI-, of the group's warehouse dated its posting date; the group is posted.
            var month = DateTime.Now.Year + "|" + DateTime.Now.Month;
            Assert.Equal($"RI+|1|{month}|1|ZC2-A|2|3; RI+|1|{month}|2|ZC2-D|1.5|1.2; RI-|1|{month}|1|ZC2-B|1|5", EdenHost.Scalar(
                "SELECT string_agg(concat_ws('|', w.typdo, v.numer, v.rok_kal, v.mc_kal, p.lporz, s.indek, p.ilosc::float8, p.cena0::float8), '; ' ORDER BY w.typdo, p.lporz) " +
                "FROM mg_velsavik v JOIN mg_dowody w ON w.id = v.id_mg_dowody JOIN mg_velsavik_pozycje p ON p.id_mg_velsavik = v.id JOIN mg_slin s ON s.id = p.id_mg_slin " +
                "WHERE v.id_mg_magazyny = :m AND v.data = current_date", "m", store));
            Assert.Equal(true, EdenHost.Scalar("SELECT roznice_dopisano FROM mg_grupy_inw WHERE id = :g", "g", group));
            panel.MyForm.Dispose();
        }

        /// <summary>Logs a new user in (with a licence row) and opens the module's tab by its menu item; the dialogs cleared.</summary>
        private static MyControlPanel Tab(string login, string module, string menuItem, string panel)
        {
            EdenHost.Connect();
            EdenHost.AddUser(login, "Wiesław Wyposażenie", "Wyp#2026W1");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Firma Testowa', 'DEM', 1)");
            Assert.True(EdenHost.LogIn(login, "Wyp#2026W1"), string.Join(" | ", EdenHost.Dialogs));
            var opened = EdenPanels.OpenModuleTab(module, menuItem, panel);
            EdenHost.Dialogs.Clear();
            return opened;
        }

        /// <summary>A W1 register with a person, a place and a stocktaking group of its own (counted on 31 May 2026), the group's name returned.</summary>
        private static long W1Group(out string grupa, out long register, out long person, out long place)
        {
            EdenHost.Connect();
            grupa = "WG" + Guid.NewGuid().ToString("N").Substring(0, 6);
            register = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES (:g, 'Wyposażenie biur')", "g", grupa);
            person = Id("INSERT INTO wp_osoby (osoba) VALUES ('Nowak')");
            place = Id("INSERT INTO wp_miejsca (miejsce) VALUES ('Pokój 12')");
            return Id("INSERT INTO wp_grupy_inw (grupa, rok, d_inw, id_wp_rejestry) VALUES (:g, 2026, '2026-05-31', :r)", "g", grupa, "r", register);
        }

        [Fact]
        public void WpgenasnMakesASheetPerPersonAndPlaceWithTheEquipmentTheyHold()
        {
            var group = W1Group(out var grupa, out var register, out var person, out var place);
            var other = Id("INSERT INTO wp_miejsca (miejsce) VALUES ('Magazyn')");
            long Item(string nr, decimal price) => Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, cena) VALUES (:r, :n, :n, :c)", "r", register, "n", grupa + nr, "c", price);
            long chair = Item("/1", 100m), desk = Item("/2", 400m), lamp = Item("/3", 50m);
            // By May: 4 chairs with Nowak in room 12, 1 given out; a desk there, repriced +20 in March (+5 in June, after);
            // 2 lamps in the store; the lamp given out in June is still held in May; elsewhere a register of no concern.
            EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, rok, mc, ilosc, cena, id_wp_osoby, id_wp_miejsca) VALUES " +
                "(:c, '1', 2026, 1, 4, NULL, :o, :p), (:c, '2', 2026, 4, 1, NULL, :o, :p), (:d, '1', 2026, 2, 1, NULL, :o, :p), (:d, '7', 2026, 3, 0, 20, NULL, NULL), " +
                "(:d, '7', 2026, 6, 0, 5, NULL, NULL), (:l, '1', 2026, 1, 2, NULL, NULL, :s), (:l, '3', 2026, 6, 2, NULL, NULL, :s)",
                "c", chair, "d", desk, "l", lamp, "o", person, "p", place, "s", other);
            var panel = Tab("edenwpasn", "MMMODW1", "MMW1WI01", "WI01");

            var dialogs = M1Shipped.Run(panel, group, "TBWI01GEN", "Yes", "OK");

            Assert.True(dialogs.Contains("Czy wygenerować arkusze spisowe dla grupy " + grupa) && dialogs.Contains("Wygenerowano arkuszy spisowych: 2, pozycji: 3"), dialogs);
            // The store (Magazyn) before room 12; book stock and unit value, the count left open.
            Assert.Equal("1|Magazyn||1|/3|50|2|; 2|Pokój 12|Nowak|1|/1|100|3|; 2|Pokój 12|Nowak|2|/2|420|1|", EdenHost.Scalar(
                "SELECT string_agg(concat_ws('|', a.numer, m.miejsce, coalesce(o.osoba, ''), p.lporz, replace(p.nazwa, :g, ''), p.cena::float8, p.ilosc_stan::float8, coalesce(p.ilosc_spisana::text, '')), '; ' " +
                "ORDER BY a.numer, p.lporz) FROM wp_arkusze_inw a JOIN wp_arkusze_inw_poz p ON p.id_wp_arkusze_inw = a.id LEFT JOIN wp_miejsca m ON m.id = a.id_wp_miejsca " +
                "LEFT JOIN wp_osoby o ON o.id = a.id_wp_osoby WHERE a.id_wp_grupy_inw = :gr AND a.id_wp_rejestry = :r", "g", grupa, "gr", group, "r", register));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void WpasnrozlWritesTheGroupsDifferencesFromItsCountedSheets()
        {
            var group = W1Group(out var grupa, out var register, out var person, out var place);
            var sheet = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer, id_wp_rejestry, id_wp_osoby, id_wp_miejsca) VALUES (:g, 1, :r, :o, :p)", "g", group, "r", register, "o", person, "p", place);
            var sheet2 = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer, id_wp_rejestry) VALUES (:g, 2, :r)", "g", group, "r", register);
            var chair = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, cena) VALUES (:r, 'K/1', 'Krzesło', 100)", "r", register);
            var desk = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, cena) VALUES (:r, 'B/1', 'Biurko', 400)", "r", register);
            var lamp = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, cena) VALUES (:r, 'L/1', 'Lampa', 50)", "r", register);
            // Chairs: 3 on the books of sheet 1 and 1 of sheet 2, 2 and 1 counted; the desk as booked; the lamp not counted; a radio found.
            EdenHost.Execute("INSERT INTO wp_arkusze_inw_poz (id_wp_arkusze_inw, lporz, id_wp_ewidencja, nazwa, cena, ilosc_stan, ilosc_spisana) VALUES " +
                "(:a, 1, :c, 'Krzesło', 100, 3, 2), (:a, 2, :d, 'Biurko', 400, 1, 1), (:a, 3, :l, 'Lampa', 50, 2, NULL), (:a, 4, NULL, 'Radio', 0, 0, 1), (:b, 1, :c, 'Krzesło', 100, 1, 1)",
                "a", sheet, "b", sheet2, "c", chair, "d", desk, "l", lamp);
            var panel = Tab("edenwprozl", "MMMODW1", "MMW1WI02", "WI02");

            var dialogs = M1Shipped.Run(panel, sheet, "TBWI02ROZL", "Yes", "OK");

            Assert.True(dialogs.Contains("Czy rozliczyć arkusze spisowe dla grupy " + grupa) && dialogs.Contains("Rozliczono arkusze spisowe grupy " + grupa + ", pozycji z różnicami: 2"), dialogs);
            Assert.Equal("Krzesło|100|3|4; Radio|0|1|0", EdenHost.Scalar("SELECT string_agg(concat_ws('|', p.nazwa, p.cena::float8, p.i_spisana::float8, p.i_kartotek::float8), '; ' ORDER BY p.nazwa) " +
                "FROM wyp.v_wp_roznice_inw r JOIN wp_roznice_inw_poz p ON p.id_wp_roznice_inw = r.id WHERE r.id_wp_grupy_inw = :g AND r.grupa = :n", "g", group, "n", grupa));
            panel.MyForm.Dispose();
        }
    }
}

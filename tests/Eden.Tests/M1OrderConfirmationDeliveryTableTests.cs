/*
 * Tests four M1 panels against seeded rows. OR02 confirms outside orders of an open and a closed
 * project by running the confirm column's algorithms in an edit. The delivery table test builds a
 * shipment with pallets, orders and packages in one SQL statement, runs the action under a new
 * user and reads the spreadsheet it writes. The map test copies start and destination addresses
 * into kraty.kr_mapy. The PRR06K test filters shipments and checks refusals on a sent one and on a
 * locked month's date. Each test deletes its rows in finally.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>An outside order's confirmation on OR02 (OR02_potwierdzone, produkcja.potwierdzenie_zamowienia); a shipment's
    /// table of orders for the customer (BPRR06KSPECDRUK5 on PRR06KSPEC, kraty.wys_klient_tabelka); an offer's route
    /// addresses (PRR01_MAPA_S/K/W on PRR01_MAPA, kraty.kopiujadres); the shipments to customers PRR06K with PRR06K_find and PRR06K_datawys.</summary>
    [Collection("Eden")]
    public class M1OrderConfirmationDeliveryTableTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void Or02ConfirmationIsRefusedForAClosedProjectAndKeepsItsDateAndUserOtherwise()
        {
            EdenHost.Connect();
            var register = EdenHost.Scalar("INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('QK') RETURNING id");
            // The two projects differ only in status, 10 for the one named open and 100 for the
            // one named closed.
            var open = EdenHost.Scalar("INSERT INTO produkcja.projekt (rok_kal, nr_projekt, nr_projekt2, id_projekt_rejestr, status) VALUES (2026, 71, 1, :r, 10) RETURNING id", "r", register);
            var closed = EdenHost.Scalar("INSERT INTO produkcja.projekt (rok_kal, nr_projekt, nr_projekt2, id_projekt_rejestr, status) VALUES (2026, 72, 1, :r, 100) RETURNING id", "r", register);
            var refused = EdenHost.Scalar("INSERT INTO mg_zam_obce (status, id_projekt) VALUES (0, :p) RETURNING id", "p", closed);
            var confirmed = EdenHost.Scalar("INSERT INTO mg_zam_obce (status, id_projekt) VALUES (0, :p) RETURNING id", "p", open);
            var panel = M1Shipped.Open("edenor02potw", "OR02");
            var controller = panel.ControlPanelController;
            try
            {
                EdenHost.Dialogs.Clear();
                // For the closed project's order the confirmation read back must stay False, with
                // the refusal among the dialogs.
                Assert.Equal("False", EdenPanels.EditRow(panel, refused, "potwierdzone", false, 2, new object[] { "potwierdzone", true }, "potwierdzone"));
                Assert.Contains("Projekt zamknięty", Dialogs);

                EdenPanels.SelectRow(panel, "id", confirmed);
                EdenHost.Dialogs.Clear();
                var text = EdenPanels.WithAnswers(() =>
                {
                    // The steps mirror an edit: begin, set the flag, run algorithms 2 and 3 on the
                    // column, read the results, then cancel so nothing is saved.
                    controller.BeginEdit();
                    controller.SetCellValue("potwierdzone", true);
                    controller.RunAlgorCv(2, "potwierdzone");
                    controller.RunAlgorCv(3, "potwierdzone");
                    // Joins the flag, the date and the user with bars; the date is formatted
                    // yyyy-MM-dd so it compares with today's date in any culture.
                    var read = controller.GetCellValue("potwierdzone") + "|" + Convert.ToDateTime(controller.GetCellValue("d_potwierdzenia")).ToString("yyyy-MM-dd") + "|" + controller.GetCellValue("os_potwierdzajaca");
                    controller.CancelEdit();
                    return read;
                }, "OK");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.Equal("True|" + DateTime.Today.ToString("yyyy-MM-dd") + "|Marek Magazyn", text);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_zam_obce WHERE id IN (:a, :b); DELETE FROM produkcja.projekt WHERE id_projekt_rejestr = :r; DELETE FROM produkcja.projekt_rejestr WHERE id = :r",
                    "a", refused, "b", confirmed, "r", register);
            }
        }

        [Fact]
        public void Bprr06kspecdruk5WritesTheShipmentsOrdersWithTheirPiecesPalletsWeightAndPackages()
        {
            EdenHost.Connect();
            // Order 1: packages 1 and 2 on two pallets of the shipment, package 3 not shipped; order 2: package 1 on the first pallet.
            var ids = EdenHost.Scalar(
                "WITH w AS (INSERT INTO kraty.kr_wysylki (datawys, rok_kal, lporz, ocynkownia) VALUES ('2026-04-08', 2026, 9415, false) RETURNING id), " +
                "wk AS (INSERT INTO kraty.kr_wysylki_kontr (id_kr_wysylki, lporz) SELECT id, 1 FROM w RETURNING id), " +
                "wp AS (INSERT INTO kraty.kr_wysylki_palety (id_kr_wysylki_kontr, lporz) SELECT id, v.lp FROM wk, (VALUES (1), (2)) v (lp) RETURNING id, lporz), " +
                "r AS (INSERT INTO kraty.kr_rejestry_zlec (rejestr) VALUES ('KT') RETURNING id), " +
                "z AS (INSERT INTO kraty.kr_zlec (id_kr_rejestry_zlec, rok_kal, nr_zlec, nr_podzlec, nr_zlec_obcy) SELECT r.id, 2026, v.nr, 1, v.obcy FROM r, (VALUES (1, 'PO-77'), (2, NULL)) v (nr, obcy) RETURNING id, nr_zlec), " +
                "v (nr, paczka, paleta, ilosc, waga) AS (VALUES (1, 1, 1, 4, 120.5), (1, 2, 2, 6, 80.0), (1, 3, NULL, 5, NULL), (2, 1, 1, 3, 30.0)), " +
                "p AS (INSERT INTO kraty.kr_paczki (paczkanr, id_kr_zlec) SELECT v.paczka, z.id FROM v JOIN z ON z.nr_zlec = v.nr RETURNING id, paczkanr, id_kr_zlec), " +
                "pv AS (SELECT p.id, v.* FROM p JOIN z ON z.id = p.id_kr_zlec JOIN v ON v.nr = z.nr_zlec AND v.paczka = p.paczkanr), " +
                "ps AS (INSERT INTO kraty.kr_paczki_spec (id_kr_paczki, ilosc) SELECT id, ilosc FROM pv), " +
                "ws AS (INSERT INTO kraty.kr_wysylki_spec (id_kr_wysylki_palety, id_kr_paczki, waga1) SELECT wp.id, pv.id, pv.waga FROM pv JOIN wp ON wp.lporz = pv.paleta) " +
                "SELECT w.id || ',' || wk.id || ',' || r.id FROM w, wk, r").ToString().Split(',');
            // The expected name matches the seeded shipment's year 2026 and lporz 9415; deleting
            // it first means the existence check passes only for a file this run wrote.
            var file = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "2026_WZ_9415.xls");
            System.IO.File.Delete(file);
            EdenHost.LogInNewUser("edenwzm1t", "Marek Magazyn", "Mag#2026wzM1", "Firma Magazynowa", "Gdańsk", "DEM", 1);
            var shipments = M1Shipped.Tab("PRR06");
            // The thread culture is captured here and restored right after the run and again in
            // finally, so later code and tests see the same culture.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // ids holds the shipment, shipment-customer and register ids, in the order the
                // seeding query concatenated them.
                var deliveries = M1Shipped.Spec(shipments, long.Parse(ids[0]), "M1PRR06KSPEC", "PRR06KSPEC");
                M1Shipped.Run(deliveries, long.Parse(ids[1]), "M1BPRR06KSPECDRUK5");
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                Assert.True(System.IO.File.Exists(file), Dialogs);
                // The workbook is opened from an in-memory copy of the bytes, so the file itself
                // is not held open when finally deletes it.
                var sheet = new Syncfusion.XlsIO.ExcelEngine().Excel.Workbooks.Open(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(file))).Worksheets[0];
                // Takes rows 2 and 3, columns 1 to 10, each joined with bars and formatted with
                // the invariant culture so 200.5 keeps its decimal point.
                var rows = Enumerable.Range(2, 2).Select(r => string.Join("|", Enumerable.Range(1, 10).Select(c => Convert.ToString(sheet.GetValueRowCol(r, c), System.Globalization.CultureInfo.InvariantCulture)))).ToArray();
                // From the seed: order 1 ships packages 1 and 2, 4 + 6 = 10 pieces on pallets 1
                // and 2, weighing 120.5 + 80.0 = 200.5, and leaves package 3 unshipped; order 2
                // ships 3 pieces of package 1 on one pallet weighing 30.
                Assert.Equal(new[] { "2026/KT/00001|1|PO-77|10|2|200.5||1, 2|1|3", "2026/KT/00002|1||3|1|30||1|0|1" }, rows);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                shipments.MyForm.Dispose();
                System.IO.File.Delete(file);
                // Deletes children before parents: shipment lines, pallets, the shipment-customer
                // row and the shipment, then package lines, packages, orders and the register.
                EdenHost.Execute("DELETE FROM kraty.kr_wysylki_spec WHERE id_kr_wysylki_palety IN (SELECT id FROM kraty.kr_wysylki_palety WHERE id_kr_wysylki_kontr = :wk); " +
                    "DELETE FROM kraty.kr_wysylki_palety WHERE id_kr_wysylki_kontr = :wk; DELETE FROM kraty.kr_wysylki_kontr WHERE id = :wk; DELETE FROM kraty.kr_wysylki WHERE id = :w; " +
                    "DELETE FROM kraty.kr_paczki_spec WHERE id_kr_paczki IN (SELECT p.id FROM kraty.kr_paczki p JOIN kraty.kr_zlec z ON z.id = p.id_kr_zlec WHERE z.id_kr_rejestry_zlec = :r); " +
                    "DELETE FROM kraty.kr_paczki WHERE id_kr_zlec IN (SELECT id FROM kraty.kr_zlec WHERE id_kr_rejestry_zlec = :r); DELETE FROM kraty.kr_zlec WHERE id_kr_rejestry_zlec = :r; " +
                    "DELETE FROM kraty.kr_rejestry_zlec WHERE id = :r", "w", long.Parse(ids[0]), "wk", long.Parse(ids[1]), "r", long.Parse(ids[2]));
            }
        }

        [Fact]
        public void Prr01mapaTakesTheFirmsAddressAsTheStartAndTheContractorsOrDeliveryAddressAsTheDestination()
        {
            EdenHost.Connect();
            // The client's address fields are what the K copy must give as the destination.
            var client = EdenHost.Scalar("WITH k AS (INSERT INTO kontr (skrot, ulica, kod, miejsce, kraj) VALUES ('Mapbud', 'Długa 5', '35-001', 'Rzeszów', 'Polska') RETURNING id) " +
                "INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id");
            // offer carries its own delivery street, postcode and town; bare has none, which makes
            // it the refused case.
            var offer = EdenHost.Scalar("INSERT INTO kraty.kro_zlec (status, zlepr, id_kontr_perso, ulica, kod, miejsce) VALUES (0, 'K', :k, 'Krótka 1', '33-100', 'Tarnów') RETURNING id", "k", client);
            var bare = EdenHost.Scalar("INSERT INTO kraty.kro_zlec (status, zlepr, id_kontr_perso) VALUES (0, 'K', :k) RETURNING id", "k", client);
            var panel = M1Shipped.Open("edenprr01mapa", "PRR01");
            // The firm's configuration row, inserted after the panel opens, supplies the start
            // address the copies write.
            var firm = EdenHost.Scalar("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count, ulica, numer, kodpo, miejscowosc, kraj) VALUES ('Firma Testowa', 'DEM', 1, 'Polna', '3', '30-001', 'Kraków', 'Polska') RETURNING id");
            // Selects the offer, shows the map tab, clicks the given button answering OK and
            // returns the dialogs raised, so an empty string means no message.
            Func<object, string, string> copy = (id, item) =>
            {
                EdenPanels.SelectRow(panel, "id", id);
                var map = EdenPanels.ShowTab(panel, "PRR01_MAPA");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(map, item, "OK");
                return Dialogs;
            };
            // Lists each kr_mapy row of the offer as origin > destination, separated by
            // semicolons.
            Func<string> route = () => Convert.ToString(EdenHost.Scalar("SELECT string_agg(origin_adr0 || ' > ' || destin_adr0, ' ; ') FROM kraty.kr_mapy WHERE id_kro_zlec = :o", "o", offer));
            try
            {
                // S copies the start and K the contractor's address; both pass without a message
                // and together make one row from the firm to the client.
                Assert.Equal("", copy(offer, "M1PRR01MAPAS") + copy(offer, "M1PRR01MAPAK"));
                Assert.Equal("Polna 3, 30-001 Kraków, Polska > Długa 5, 35-001 Rzeszów, Polska", route());
                // W then replaces the destination with the offer's delivery address, which has no
                // country, in the same single row.
                Assert.Equal("", copy(offer, "M1PRR01MAPAW"));
                Assert.Equal("Polna 3, 30-001 Kraków, Polska > Krótka 1, 33-100 Tarnów", route());
                // An offer without a delivery street is refused, and no map row is made for it.
                Assert.Contains("Przepisanie niemożliwe, brak danych.", copy(bare, "M1PRR01MAPAW"));
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM kraty.kr_mapy WHERE id_kro_zlec = :o", "o", bare)));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kr_mapy WHERE id_kro_zlec IN (:a, :b); DELETE FROM kraty.kro_zlec WHERE id IN (:a, :b); DELETE FROM iksys.nf_cnf WHERE id = :f",
                    "a", offer, "b", bare, "f", firm);
            }
        }

        [Fact]
        public void Prr06kFindsTheCustomerShipmentsOfAnOrderKeepsASentOneFromEditAndDeleteAndALockedMonthsDate()
        {
            EdenHost.Connect();
            // Shipments of 2031: 1 (open) carries order 701/1's package, 2 (sent) order 702/1's extra; 3 goes to the galvanizing plant.
            var ids = EdenHost.Scalar(
                "WITH z AS (INSERT INTO kraty.kr_zlec (rok_kal, nr_zlec, nr_podzlec) VALUES (2031, 701, 1), (2031, 702, 1) RETURNING id, nr_zlec), " +
                "p AS (INSERT INTO kraty.kr_paczki (paczkanr, id_kr_zlec) SELECT 1, id FROM z WHERE nr_zlec = 701 RETURNING id), " +
                "w AS (INSERT INTO kraty.kr_wysylki (lporz, rok_kal, status, ocynkownia) VALUES (1, 2031, 0, false), (2, 2031, 1, false), (3, 2031, 0, true) RETURNING id, lporz), " +
                "wk AS (INSERT INTO kraty.kr_wysylki_kontr (id_kr_wysylki, lporz) SELECT id, lporz FROM w RETURNING id, lporz), " +
                "wp AS (INSERT INTO kraty.kr_wysylki_palety (id_kr_wysylki_kontr, lporz) SELECT id, lporz FROM wk WHERE lporz <> 2 RETURNING id), " +
                "ws AS (INSERT INTO kraty.kr_wysylki_spec (id_kr_wysylki_palety, id_kr_paczki) SELECT wp.id, p.id FROM wp, p), " +
                "d AS (INSERT INTO kraty.kr_wysylki_dodatki (id_kr_wysylki_kontr, id_kr_zlec) SELECT wk.id, z.id FROM wk, z WHERE wk.lporz = 2 AND z.nr_zlec = 702) " +
                "SELECT string_agg(id::text, ',' ORDER BY lporz) FROM w").ToString().Split(',');
            var panel = M1Shipped.Open("edenprr06k", "PRR06K");
            var controller = panel.ControlPanelController;
            // Types text into a toolbar item inside WithAnswers, so any dialog the change raises
            // gets answered.
            Action<string, string> type = (name, text) => EdenPanels.WithAnswers(() => { BankRenmeVexBankRoutinesTests.ToolItem(panel, name).Text = text; return true; });
            // Lists the sorted lporz values of the 2031 rows now in the controller, so a filter's
            // result reads as, for example, 1 2.
            Func<string> listed = () => string.Join(" ", Enumerable.Range(0, controller.Count).Where(i => Convert.ToString(controller.GetCellValue(i, "rok_kal")) == "2031")
                .Select(i => Convert.ToString(controller.GetCellValue(i, "lporz"))).OrderBy(x => x));
            try
            {
                type("PRR06K_rok_kal", "2031");
                // 701.1 finds shipment 1, which carries that order's package; 702 finds shipment 2
                // through its extra; an empty filter lists both. Shipment 3, for the galvanizing
                // plant, does not appear.
                type("PRR06K_find", "701.1");
                Assert.Equal("1", listed());
                type("PRR06K_find", "702");
                Assert.Equal("2", listed());
                type("PRR06K_find", "");
                Assert.Equal("1 2", listed());

                // With a year of '.' no proper year is chosen, so adding a shipment must be
                // refused and leave the controller out of edit.
                type("PRR06K_rok_kal", ".");
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.AddNew(); return true; }, "OK");
                Assert.Contains("Przed dodaniem nowej wysyłki do klienta wybierz najpierw właściwy rok", Dialogs);
                Assert.False(controller.IsEdit);

                // ids follow lporz order, so ids[1] is shipment 2, the one with status 1 that
                // counts as sent.
                EdenPanels.SelectRow(panel, "id", long.Parse(ids[1]));
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
                Assert.Contains("Pozycja już wysyłana do klienta- nie można poprawiać", Dialogs);
                Assert.False(controller.IsEdit);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Pozycja już wysłana do klienta - nie można kasować", Dialogs);
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM kraty.kr_wysylki WHERE id = :id", "id", long.Parse(ids[1]))));

                // A shipping date in a month up to the gratings' month lock is refused; a later one passes.
                EdenHost.Execute("SELECT kraty.blokmc('B', 2031::int2, 3::int2)");
                EdenHost.Dialogs.Clear();
                // 20 March falls inside the locked month 2031-03 and is refused; 2 April, past the
                // lock, passes with no dialog.
                EdenPanels.EditRow(panel, long.Parse(ids[0]), "datawys", false, 2, new object[] { "datawys", new DateTime(2031, 3, 20) }, "datawys");
                Assert.Contains("Blokada ustawiona jest do miesiąca 2031-03 - data wysylki 2031-03-20 niedozwolona", Dialogs);
                EdenHost.Dialogs.Clear();
                EdenPanels.EditRow(panel, long.Parse(ids[0]), "datawys", false, 2, new object[] { "datawys", new DateTime(2031, 4, 2) }, "datawys");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("SELECT kraty.blokmc('U', NULL::int2, NULL::int2)");
                // Cleanup keys on year 2031 and orders 701 and 702, removing extras, shipment
                // lines, pallets, customer rows and shipments before packages and orders.
                EdenHost.Execute("DELETE FROM kraty.kr_wysylki_dodatki WHERE id_kr_wysylki_kontr IN (SELECT id FROM kraty.kr_wysylki_kontr WHERE id_kr_wysylki IN (SELECT id FROM kraty.kr_wysylki WHERE rok_kal = 2031)); " +
                    "DELETE FROM kraty.kr_wysylki_spec WHERE id_kr_wysylki_palety IN (SELECT wp.id FROM kraty.kr_wysylki_palety wp JOIN kraty.kr_wysylki_kontr wk ON wk.id = wp.id_kr_wysylki_kontr JOIN kraty.kr_wysylki w ON w.id = wk.id_kr_wysylki WHERE w.rok_kal = 2031); " +
                    "DELETE FROM kraty.kr_wysylki_palety WHERE id_kr_wysylki_kontr IN (SELECT wk.id FROM kraty.kr_wysylki_kontr wk JOIN kraty.kr_wysylki w ON w.id = wk.id_kr_wysylki WHERE w.rok_kal = 2031); " +
                    "DELETE FROM kraty.kr_wysylki_kontr WHERE id_kr_wysylki IN (SELECT id FROM kraty.kr_wysylki WHERE rok_kal = 2031); DELETE FROM kraty.kr_wysylki WHERE rok_kal = 2031; " +
                    "DELETE FROM kraty.kr_paczki WHERE id_kr_zlec IN (SELECT id FROM kraty.kr_zlec WHERE rok_kal = 2031 AND nr_zlec IN (701, 702)); DELETE FROM kraty.kr_zlec WHERE rok_kal = 2031 AND nr_zlec IN (701, 702)");
            }
        }
    }
}

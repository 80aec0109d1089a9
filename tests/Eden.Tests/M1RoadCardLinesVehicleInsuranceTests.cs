/*
 * Field-rule tests for two child tabs: each seeds a vehicle with a road card or an insurance,
 * opens the shipped parent panel and the child spec tab for that row, then calls Edit repeatedly
 * and compares the fields its column routines produce. Edit cancels, so every call starts from the
 * stored row and one seeded row serves several cases. DropVehicle removes the vehicle and its
 * dependent rows at the end.
 */
using System;
using System.Globalization;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A road card's lines (PKPREJ2SPEC below PKPREJ2) and a vehicle's insurance instalments (PKPS09UB below PKPS09): their field rules, run by the host from their columns.</summary>
    [Collection("Eden")]
    public class M1RoadCardLinesVehicleInsuranceTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Appends RETURNING id to an INSERT and returns the new id as long; parameters come as
        /// name, value pairs.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Begins editing the row, runs the column's routine 1, sets the values, runs its routine 3 and returns the fields read (the edit cancelled).</summary>
        private static string Edit(MyControlPanel panel, object id, string column, object[] values, params string[] read) =>
            EdenPanels.EditRow(panel, id, column, true, 3, values, read);

        /// <summary>Deletes the test's vehicle and what refers to it (the machines' reports list every vehicle).</summary>
        private static void DropVehicle(long vehicle) => EdenHost.Execute("DELETE FROM zallelor_karty_drogowe_spec WHERE id_zallelor_karty_drogowe IN " +
            "(SELECT id FROM zallelor_karty_drogowe WHERE id_zallelor_slurz = :v); DELETE FROM zallelor_karty_drogowe WHERE id_zallelor_slurz = :v; " +
            "DELETE FROM zallelor_cennik WHERE id_zallelor_slurz = :v; DELETE FROM zallelor_ubezpieczenia WHERE id_zallelor_slurz = :v; " +
            "DELETE FROM zallelor_slurz WHERE id = :v", "v", vehicle);

        [Fact]
        public void Pkprej2specLineTakesThePriceOfItsKindTheItemsNameWithTheVehicleAndThePlansSubAnalyses()
        {
            EdenHost.Connect();
            var vehicle = Id("INSERT INTO zallelor_slurz (nr_rejestracyjny, opis) VALUES ('KR 4521', 'Koparka CAT')");
            var register = Id("INSERT INTO mg_rejestry (rejestr, netto_brutto) VALUES ('SPRZ', 'N')");
            var group = Id("INSERT INTO zallelor_karty_grupy (grupa, id_mg_rejestry) VALUES ('Koparki', :r)", "r", register);
            var card = Id("INSERT INTO zallelor_karty_drogowe (id_zallelor_slurz, id_zallelor_karty_grupy, data) VALUES (:v, :g, '2026-11-02')", "v", vehicle, "g", group);
            var client = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", Id("INSERT INTO kontr (skrot) VALUES ('Budimex')"));
            var other = Id("INSERT INTO kontr_perso (kp) VALUES ('K')");
            // The newest price row of the vehicle before the card's day, for the line's contractor or any, wins.
            EdenHost.Execute("INSERT INTO zallelor_cennik (id_zallelor_slurz, id_kontr_perso, data_od, cena_efekt, cena_postoj) VALUES (:v, NULL, '2026-01-01', 120, 40), " +
                "(:v, NULL, '2026-10-01', 150, 45), (:v, :o, '2026-10-15', 888, 88), (:v, NULL, '2026-12-01', 999, 99)", "v", vehicle, "o", other);
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n, opis) VALUES ('23', 23, '23%')");
            // Any existing unit serves here; min(id) picks the lowest, and the item stores it as
            // its id_mg_jmiar.
            var unit = EdenHost.Scalar("SELECT min(id) FROM mg_jmiar");
            // The name's #MAR and #REJ are filled from the vehicle, so 'Praca #MAR nr #REJ'
            // becomes 'Praca Koparka CAT nr KR 4521'.
            var item = Id("INSERT INTO mg_slin (indek, nazwa, pkwiu, id_sl_vat, id_mg_jmiar) VALUES ('USL-KOP', 'Praca #MAR nr #REJ', '43.12', :t, :j)", "t", vat, "j", unit);
            // The line is stored with cena1 0, so each kind edit starts unpriced: a price of 0 is
            // replaced, while 77 set in the same edit is kept.
            var line = Id("INSERT INTO zallelor_karty_drogowe_spec (id_zallelor_karty_drogowe, id_kontr_perso, ilosc, cena1, id_sl_vat) VALUES (:c, :k, 2, 0, :t)",
                "c", card, "k", client, "t", vat);
            var planLine = Id("INSERT INTO ks_planharm (sub1, sub2, sub8) VALUES ('MPK-3', 'Drogi', 'Zlec-7')");
            var cards = M1Shipped.Open("edenpkp2spec", "PKPREJ2", "Wav#2026M1");
            var lines = M1Shipped.Spec(cards, card, "M1PKPREJ2SPEC", "PKPREJ2SPEC");
            // Cleared after opening, so the dialog check covers the edits alone.
            EdenHost.Dialogs.Clear();

            // The card is dated 2026-11-02. The 2026-12-01 row is later and the 2026-10-15 row
            // belongs to another contractor, so the 2026-10-01 row wins: EF takes cena_efekt 150
            // and PO takes cena_postoj 45.
            var effective = Edit(lines, line, "c_ind", new object[] { "c_ind", "EF" }, "cena1");
            var standstill = Edit(lines, line, "c_ind", new object[] { "c_ind", "PO" }, "cena1");
            // A price already on the line stays.
            var kept = Edit(lines, line, "c_ind", new object[] { "c_ind", "EF", "cena1", 77.00m }, "cena1");
            // Reads the name, the item's pkwiu and its VAT row id, which is why the expected text
            // ends with vat.
            var named = Edit(lines, line, "id_mg_slin", new object[] { "id_mg_slin", item }, "nazwa", "pkwiu", "id_sl_vat");
            // The plan line's sub1, sub2 and sub8 are copied onto the road card line.
            var plan = Edit(lines, line, "id_ks_planharm", new object[] { "id_ks_planharm", planLine }, "sub1", "sub2", "sub8");

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Equal("150.00", effective);
            Assert.Equal("45.00", standstill);
            Assert.Equal("77.00", kept);
            Assert.Equal("Praca Koparka CAT nr KR 4521 43.12 " + vat, named);
            Assert.Equal("MPK-3 Drogi Zlec-7", plan);
            cards.MyForm.Dispose();
            // Runs after the form is disposed, deleting card lines, cards, price rows and
            // insurances before the vehicle itself.
            DropVehicle(vehicle);
        }

        [Fact]
        public void Pkps09ubSplitsTheInsuranceIntoMonthlyInstalmentsTheFirstProRatedByTheStartingDay()
        {
            EdenHost.Connect();
            var vehicle = Id("INSERT INTO zallelor_slurz (nr_rejestracyjny, opis) VALUES ('KR 4522', 'Walec')");
            // Stored as 600 for 2026-03-01 to 2027-02-28; each Edit below changes only the given
            // fields of this row.
            var insurance = Id("INSERT INTO zallelor_ubezpieczenia (id_zallelor_slurz, rodzaj, data_od, data_do, kwota) VALUES (:v, 'OC', '2026-03-01', '2027-02-28', 600)", "v", vehicle);
            var vehicles = M1Shipped.Open("edenpkps09ub", "PKPS09", "Wav#2026M1");
            var insurances = M1Shipped.Spec(vehicles, vehicle, "M1PKPS09UB", "PKPS09UB");
            EdenHost.Dialogs.Clear();
            // Returned space-separated in this order: instalment count, first instalment, regular
            // instalment, start year and start month.
            var read = new[] { "ilosc_rat", "rata0", "rata", "rok_start", "mc_start" };

            // From the 16th: 12 months of 100, the first 100 * 15/30.
            var fromDay16 = Edit(insurances, insurance, "data_od", new object[] { "data_od", new DateTime(2026, 3, 16), "kwota", 1200m }, read);
            // The amount's and the end date's rules run the routine the tool strip names.
            var amount = Edit(insurances, insurance, "kwota", new object[] { "kwota", 900m }, read);
            // The stored start of 2026-03-01 to the new end of 2026-08-31 spans six whole months,
            // so 600 / 6 = 100 for the first instalment and every other one.
            var shorter = Edit(insurances, insurance, "data_do", new object[] { "data_do", new DateTime(2026, 8, 31) }, read);

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Equal("12 50.00 100.00 2026 3", fromDay16);
            // 900 spread over the stored twelve months from the 1st gives 75 each, with no
            // pro-rating of the first.
            Assert.Equal("12 75.00 75.00 2026 3", amount);
            Assert.Equal("6 100.00 100.00 2026 3", shorter);
            vehicles.MyForm.Dispose();
            DropVehicle(vehicle);
        }
    }
}

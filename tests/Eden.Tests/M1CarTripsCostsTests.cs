/*
 * Opens the PKPREJ5 cars form on the test rows and edits one trip in its PKPREJ5A panel and one
 * cost in its PKPREJ6 panel through EdenPanels.EditRow. The trip test checks three derived values:
 * the rate chosen by the trip's date, the distance taken from the SAMTRASY route dictionary, and
 * the value computed from distance and rate. It also checks that a date outside the working month
 * is refused. The cost test checks the amounts taken from a purchase invoice and the gross total
 * computed from net and VAT.
 */
using System;
using System.Globalization;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The cars (PKPREJ5) and, below the chosen car, its trips (PKPREJ5A) and costs (PKPREJ6): their rules and field rules.</summary>
    [Collection("Eden")]
    public class M1CarTripsCostsTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Begins editing the row, sets the values, runs the column's routine n and returns the fields read (the edit cancelled).</summary>
        private static string Edit(MyControlPanel panel, object id, int routine, string column, object[] values, params string[] read) =>
            EdenPanels.EditRow(panel, id, column, false, routine, values, read);

        /// <summary>
        /// Parses with the invariant culture so a read value such as "0.8358" gives the same
        /// decimal on any machine.
        /// </summary>
        private static decimal Dec(string text) => decimal.Parse(text, CultureInfo.InvariantCulture);

        [Fact]
        public void Pkprej5aTripTakesTheRateOfItsDateTheRoutesDistanceAndItsValueAndRefusesADateOutsideTheMonth()
        {
            EdenHost.Connect();
            // The trip dated 2026-11-10 falls after the 2020 rate and before the 2030 one, so
            // 0.8358 is expected.
            EdenHost.Execute("INSERT INTO sam_stawki (nazwa, d_od, stawka) VALUES ('Powyżej 900', '2020-01-01', 0.8358), ('Powyżej 900', '2030-01-01', 1.15)");
            var routes = Id("INSERT INTO firma_slownik (kods) VALUES ('SAMTRASY')");
            EdenHost.Execute("INSERT INTO firma_slownik_poz (id_firma_slownik, opis, parametr) VALUES (:r, 'Gliwice - Katowice', '28.5')", "r", routes);
            var car = Id("INSERT INTO sam_pojazdy (nr_rejestracyjny, nazwa_stawki) VALUES ('SGL 1234', 'Powyżej 900')");
            var trip = Id("INSERT INTO sam_trasy (id_sam_pojazdy, rok, mc, data) VALUES (:c, 2026, 11, '2026-11-10')", "c", car);
            var cars = M1Shipped.Open("edenpkprej5", "PKPREJ5", "Sam#2026M1");
            var trips = M1Shipped.Spec(cars, car, "M1PKPREJ5A", "PKPREJ5A");
            EdenHost.Dialogs.Clear();

            var rate = Edit(trips, trip, 3, "data", new object[0], "stawka");
            var distance = Edit(trips, trip, 3, "trasa", new object[] { "trasa", "Gliwice - Katowice" }, "odleglosc");
            // 12.5 × 0.8358 = 10.4475, which the assertion below expects as 10.45.
            var value = Edit(trips, trip, 3, "odleglosc", new object[] { "odleglosc", 12.5m, "stawka", 0.8358m }, "wartosc");
            // Checked before the date change below, which is meant to raise a dialog.
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // January 2001 differs from the trip's month 11 of 2026, so routine 2 on data should
            // refuse it.
            Edit(trips, trip, 2, "data", new object[] { "data", new DateTime(2001, 1, 15) });

            Assert.Equal(0.8358m, Dec(rate));
            Assert.Equal(28.5m, Dec(distance));
            Assert.Equal(10.45m, Dec(value));
            Assert.True(Dialogs.Contains("Miesiąc daty przejazdu nie zgadza się z miesiącem obliczeniowym"), Dialogs);
            cars.MyForm.Dispose();
        }

        [Fact]
        public void Pkprej6CostTakesThePurchaseInvoicesAmountsAndTotalsNetAndVat()
        {
            EdenHost.Connect();
            var invoice = Id("INSERT INTO ks_faz (d_dowodu, nr_dowodu, k_netto, k_vat, kwota, opis) VALUES ('2026-11-05', 'FV/11/77', 200, 46, 246, 'Paliwo')");
            var car = Id("INSERT INTO sam_pojazdy (nr_rejestracyjny) VALUES ('SGL 5678')");
            var cost = Id("INSERT INTO sam_koszty (id_sam_pojazdy, rok, mc) VALUES (:c, 2026, 11)", "c", car);
            var cars = M1Shipped.Open("edenpkprej6", "PKPREJ5", "Sam#2026M1");
            var costs = M1Shipped.Spec(cars, car, "M1PKPREJ6", "PKPREJ6");
            EdenHost.Dialogs.Clear();

            var fromInvoice = Edit(costs, cost, 3, "id_ks_faz", new object[] { "id_ks_faz", invoice }, "dokument", "netto", "vat", "brutto", "opis");
            // Net 100 plus VAT 23 should give gross 123.
            var gross = Edit(costs, cost, 3, "vat", new object[] { "netto", 100m, "vat", 23m }, "brutto");

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // The read fields come back separated by spaces, as the split assumes. Each numeric
            // word is reformatted with "0.##" so "200.00" compares as "200"; other words stay as
            // read.
            Assert.Equal("FV/11/77 200 46 246 Paliwo", string.Join(" ", Array.ConvertAll(fromInvoice.Split(' '), v => decimal.TryParse(v, NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d.ToString("0.##", CultureInfo.InvariantCulture) : v)));
            Assert.Equal(123m, Dec(gross));
            cars.MyForm.Dispose();
        }
    }
}

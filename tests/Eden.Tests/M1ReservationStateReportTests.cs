using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 017's state of reservations MGREZERWACJA, started by its item on the warehouse documents MR01 (mg.v_rezerwacje).</summary>
    [Collection("Eden")]
    public class M1ReservationStateReportTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void MgrezerwacjaListsTheQuantitiesStillReservedInTheWarehouse()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('R91', 'Rezerwacje')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) VALUES ('BLACHA2', 'Blacha 2 mm', :j)", "j", Id("INSERT INTO mg_jmiar (jmiar) VALUES ('ark')"));
            var project = Id("INSERT INTO produkcja.projekt (id_projekt_rejestr, rok_kal, nr_projekt, nr_projekt2) VALUES (:r, 2031, 9, 2)",
                "r", Id("INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('RZ')"));
            var document = Id("INSERT INTO mg_velsavik (id_mg_magazyny, data, id_projekt) VALUES (:m, '2031-02-03', :p)", "m", store, "p", project);
            // A held reservation, one released (nothing left) and a receipt.
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, opera, ilosc, cena0) VALUES (:d, :s, '8', 3, 12.5), (:d, :s, '8', 0, 12.5), (:d, :s, '1', 40, 12.5)",
                "d", document, "s", item);
            var panel = M1Shipped.Open("edenmgrez", "MR01");
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "M1MGREZERWACJA", false, new Dictionary<string, object> { ["WarSelekt"] = "magazyn = 'R91'" });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The held reservation only, with its price, the document's date and project; the location unset.
            Assert.Equal(new[] { "MGREZERWACJA;p01;R91;BLACHA2;Blacha 2 mm;ark;3.000;12.50;2031-02-03 00:00:00;2031/RZ/0009.2;--;", "MGREZERWACJA;p02;;;;;;;;;;" },
                printer.myImage.Spooler[1].Where(line => line.StartsWith("MGREZERWACJA;p0")));
            panel.MyForm.Dispose();
        }
    }
}

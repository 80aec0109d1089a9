/*
 * Runs MR01's settling item on warehouse documents. An issue whose type declares a receipt type
 * through id_mg_dowody_mm gets a receipt generated with copies of its lines. A type without that
 * declaration is refused, and so is a second run on a document already settled. The generated
 * receipt is found through the issue's id_mg_velsavik_mm.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A warehouse document's settling receipt (MR01ROZL on MR01, mg.mg_rozliczenie).</summary>
    [Collection("Eden")]
    public class M1SettlingDocumentsTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Mr01rozlWritesTheDeclaredReceiptOnceAndRefusesATypeWithoutOne()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('RZ', 'Rozliczenia')");
            var receipt = Id("INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('PRZ', '1', 'Przychód rozliczający')");
            // The issue type names the receipt type in id_mg_dowody_mm, while the plain type names
            // none.
            var issue = Id("INSERT INTO mg_dowody (typdo, opera, nazwa, id_mg_dowody_mm) VALUES ('RWR', '2', 'Rozchód do rozliczenia', :d)", "d", receipt);
            var plain = Id("INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('RWP', '2', 'Rozchód')");
            var doc = Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, numer, data, rok_kal) VALUES (:a, :d, '2', 4, '2026-03-10', 2026)", "a", store, "d", issue);
            var other = Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, numer, data) VALUES (:a, :d, '2', 5, '2026-03-11')", "a", store, "d", plain);
            // Two lines, 6 at 12.5 and 4 at 3, which the generated receipt must copy.
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, nazwa, ilosc, cena0) VALUES (:v, 1, 'Blacha', 6, 12.5), (:v, 2, 'Pręt', 4, 3)", "v", doc);
            var panel = M1Shipped.Open("edenmr01rozl", "MR01");
            try
            {
                // The undeclared type is refused even with Yes queued.
                Assert.Contains("Brak deklaracji dokumentu przychodowego", M1Shipped.Run(panel, other, "M1MR01ROZL", "Yes", "OK"));
                var made = M1Shipped.Run(panel, doc, "M1MR01ROZL", "Yes", "OK");
                Assert.True(made.Contains("Czy wygenerować dokumenty rozliczające?") && made.Contains("Rozliczenie zakończone"), made);
                // The receipt must be of type PRZ, numbered 1, in the same store RZ, with both
                // lines in lporz order; cena0 cast to two decimals prints 12.50 and 3.00.
                Assert.Equal("PRZ 1 RZ: Blacha 6.000 12.50, Pręt 4.000 3.00", Convert.ToString(EdenHost.Scalar(
                    "SELECT d.typdo || ' ' || v.numer || ' ' || m.magazyn || ': ' || string_agg(p.nazwa || ' ' || p.ilosc || ' ' || p.cena0::numeric(14,2), ', ' ORDER BY p.lporz) " +
                    "FROM mg_velsavik v JOIN mg_dowody d ON d.id = v.id_mg_dowody JOIN mg_magazyny m ON m.id = v.id_mg_magazyny JOIN mg_velsavik_pozycje p ON p.id_mg_velsavik = v.id " +
                    "WHERE v.id = (SELECT id_mg_velsavik_mm FROM mg_velsavik WHERE id = :id) GROUP BY d.typdo, v.numer, m.magazyn", "id", doc)));
                // The rows are reloaded before the second run, which must then report the settling
                // as already done.
                EdenPanels.Click(panel, "TBSTDREFRESH");
                Assert.Contains("Rozliczenie już było wykonane", M1Shipped.Run(panel, doc, "M1MR01ROZL", "OK"));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Lines go first, then id_mg_velsavik_mm is cleared because the issue points to
                // the generated receipt, and only then are the store's documents, the three types
                // and the store deleted.
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik IN (SELECT id FROM mg_velsavik WHERE id_mg_magazyny = :a); " +
                    "UPDATE mg_velsavik SET id_mg_velsavik_mm = NULL WHERE id_mg_magazyny = :a; DELETE FROM mg_velsavik WHERE id_mg_magazyny = :a; " +
                    "DELETE FROM mg_dowody WHERE id IN (:i, :p, :r); DELETE FROM mg_magazyny WHERE id = :a", "a", store, "i", issue, "p", plain, "r", receipt);
            }
        }
    }
}

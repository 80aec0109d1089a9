/*
 * Runs the copy and archive buttons of the M1 gratings panels on rows set up in the kraty tables,
 * then checks the rows the buttons leave behind. Each test connects, inserts its rows, and opens a
 * panel with M1Shipped.Open. It clicks the button on a chosen row through M1Shipped.Run, with the
 * answers the button's dialogs need, and reads the results back by SQL. The finally block disposes
 * the form and deletes the rows through the register or offer they hang from, children first.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's copy buttons on M1's gratings panels: an offer copied to a new number (PRR01), an order to its
    /// next sub-order (PRR02), an offer's letter with its table (PRR01P); order lines archived (PRR07).</summary>
    [Collection("Eden")]
    public class F1GratingsCopyButtonsTests
    {
        /// <summary>
        /// Appends RETURNING id, so sql must be a single INSERT; the pairs pass on as alternating
        /// parameter names and values.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static long Count(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql, nameValuePairs));

        [Fact]
        public void Prr01CopyMakesTheNextOfferNumberOfTheChosenRegisterAndYearWithItsSpecification()
        {
            EdenHost.Connect();
            // The year offered is one of the years' list up to the warehouse module's next year.
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) SELECT 'M1', 2026, 3 WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = 'M1')");
            var year = Convert.ToString(EdenHost.Scalar("SELECT max(rok_kal) FROM iksys.moduly WHERE modul = 'M1'"));
            var register = Id("INSERT INTO kraty.kr_rejestry_ofert (rejestr, nazwa) VALUES ('KRX', 'Kraty')");
            // The year is listed under ROK so the copy's choice of year can offer it.
            var years = Id("INSERT INTO iksys.sl_literalny (kods, wartosc) VALUES ('ROK', :y)", "y", year);
            // Offers 2 and 4 exist in this register and year, so the copy is expected to take 5,
            // the next after the highest.
            var source = Id("INSERT INTO kraty.kro_zlec (status, rok_kal, id_kr_rejestry_ofert, nr_oferty, nr_podoferty, ulica) VALUES (1, :y::int, :r, 2, '00', 'Polna 1')", "r", register, "y", year);
            Id("INSERT INTO kraty.kro_zlec (status, rok_kal, id_kr_rejestry_ofert, nr_oferty, nr_podoferty) VALUES (0, :y::int, :r, 4, '00')", "r", register, "y", year);
            Id("INSERT INTO kraty.kro_zlec_spec (id_kro_zlec, lpkmk, nazwa) VALUES (:o, 1, 'Krata WEMA')", "o", source);
            var panel = M1Shipped.Open("edenf1prr01copy", "PRR01");
            try
            {
                // The answers are: Yes to copy, then the chosen year and register joined with |@|,
                // then OK to close the result message.
                var dialogs = M1Shipped.Run(panel, source, "F1PRR01COPY", "Yes", year + "|@|" + register + "|@|", "OK");
                Assert.True(dialogs.Contains("Utworzono ofertę 5.00/KRX/" + year), dialogs);
                var copy = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM kraty.kro_zlec WHERE id_kr_rejestry_ofert = :r AND nr_oferty = 5", "r", register));
                // The copy starts at status 0 with sub-offer 00 and keeps the source's street.
                Assert.Equal("0 00 Polna 1", EdenHost.Scalar("SELECT status || ' ' || nr_podoferty || ' ' || ulica FROM kraty.kro_zlec WHERE id = :c", "c", copy));
                // The source's single specification line is copied to the new offer.
                Assert.Equal("Krata WEMA", EdenHost.Scalar("SELECT string_agg(nazwa, ',') FROM kraty.kro_zlec_spec WHERE id_kro_zlec = :c", "c", copy));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Removes specification lines before offers and offers before the register, since
                // each refers to the one after it.
                EdenHost.Execute("DELETE FROM kraty.kro_zlec_spec WHERE id_kro_zlec IN (SELECT id FROM kraty.kro_zlec WHERE id_kr_rejestry_ofert = :r); "
                    + "DELETE FROM kraty.kro_zlec WHERE id_kr_rejestry_ofert = :r; DELETE FROM kraty.kr_rejestry_ofert WHERE id = :r; "
                    + "DELETE FROM iksys.sl_literalny WHERE id = :y", "r", register, "y", years);
            }
        }

        [Fact]
        public void Prr02CopyMakesTheOrdersNextSubOrderWithOrWithoutItsSpecification()
        {
            EdenHost.Connect();
            var register = Id("INSERT INTO kraty.kr_rejestry_zlec (rejestr) VALUES ('ZLX')");
            // Sub-orders 1 and 2 of order 31 exist, so the two copies take 3 and then 4.
            var source = Id("INSERT INTO kraty.kr_zlec (id_kr_rejestry_zlec, rok_kal, nr_zlec, nr_podzlec, ulica) VALUES (:r, 2026, 31, 1, 'Leśna 2')", "r", register);
            Id("INSERT INTO kraty.kr_zlec (id_kr_rejestry_zlec, rok_kal, nr_zlec, nr_podzlec) VALUES (:r, 2026, 31, 2)", "r", register);
            Id("INSERT INTO kraty.kr_zlec_spec (id_kr_zlec, lpkmk, nazwa) VALUES (:z, 1, 'Krata SP')", "z", source);
            var panel = M1Shipped.Open("edenf1prr02copy", "PRR02");
            try
            {
                // The second Yes copies the specification too; the run below answers No, so its
                // copy has no lines.
                var dialogs = M1Shipped.Run(panel, source, "F1PRR02COPY", "Yes", "Yes", "OK");
                Assert.Contains("Czy chcesz przekopiować zlecenie 31/1/ZLX/2026", dialogs);
                Assert.Contains("Utworzono zlecenie 31/3/2026", dialogs);
                Assert.Contains("Utworzono zlecenie 31/4/2026", M1Shipped.Run(panel, source, "F1PRR02COPY", "Yes", "No", "OK"));
                // Only rows with the source's street and a sub-order above 2 are the copies: 3 has
                // the Krata SP line and 4 has none.
                Assert.Equal("3:Krata SP 4:", EdenHost.Scalar("SELECT string_agg(z.nr_podzlec || ':' || coalesce(s.nazwa, ''), ' ' ORDER BY z.nr_podzlec) "
                    + "FROM kraty.kr_zlec z LEFT JOIN kraty.kr_zlec_spec s ON s.id_kr_zlec = z.id WHERE z.id_kr_rejestry_zlec = :r AND z.ulica = 'Leśna 2' AND z.nr_podzlec > 2", "r", register));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kr_zlec_spec WHERE id_kr_zlec IN (SELECT id FROM kraty.kr_zlec WHERE id_kr_rejestry_zlec = :r); "
                    + "DELETE FROM kraty.kr_zlec WHERE id_kr_rejestry_zlec = :r; DELETE FROM kraty.kr_rejestry_zlec WHERE id = :r", "r", register);
            }
        }

        [Fact]
        public void Prr01pCopiesALetterWithItsTableOrAsAnOffer()
        {
            EdenHost.Connect();
            var offer = Id("INSERT INTO kraty.kro_zlec (status) VALUES (0)");
            var letter = Id("INSERT INTO kraty.kro_zlec_ofer (id_kro_zlec, rodzaj, tabela, tekst_a) VALUES (:o, 'P', 1, 'Potwierdzamy')", "o", offer);
            Id("INSERT INTO kraty.kro_zlec_ofer_t (id_kro_zlec_ofer, lporz, nazwa, ilosc) VALUES (:l, 1, 'Krata', 3)", "l", letter);
            var panel = M1Shipped.Open("edenf1prr01p", "PRR01");
            try
            {
                EdenPanels.SelectRow(panel, "id", offer);
                // Shows the letters tab of the selected offer and returns its panel.
                var letters = EdenPanels.ShowTab(panel, "PRR01P");
                // One button keeps rodzaj P and copies the one-row table; the other makes a rodzaj
                // O letter without a table. Sorted by rodzaj, the O copy comes first, then the
                // source and its P copy.
                M1Shipped.Run(letters, letter, "F1PRR01PCOPY");
                M1Shipped.Run(letters, letter, "F1PRR01PCOPYO");
                Assert.Equal("O:Potwierdzamy:0 P:Potwierdzamy:1 P:Potwierdzamy:1", EdenHost.Scalar(
                    "SELECT string_agg(rodzaj || ':' || tekst_a || ':' || (SELECT count(*) FROM kraty.kro_zlec_ofer_t t WHERE t.id_kro_zlec_ofer = o.id), ' ' ORDER BY rodzaj, id) "
                    + "FROM kraty.kro_zlec_ofer o WHERE id_kro_zlec = :o", "o", offer));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zlec_ofer_t WHERE id_kro_zlec_ofer IN (SELECT id FROM kraty.kro_zlec_ofer WHERE id_kro_zlec = :o); "
                    + "DELETE FROM kraty.kro_zlec_ofer WHERE id_kro_zlec = :o; DELETE FROM kraty.kro_zlec WHERE id = :o", "o", offer);
            }
        }

        [Fact]
        public void Prr07ArchivesTheChosenOrderLine()
        {
            EdenHost.Connect();
            // Both lines have status B; only the one the button runs on should turn to A.
            var line = Id("INSERT INTO kraty.kro_zamowienia (rok_kal, lpkmk_z, lporz, status) VALUES (2026, 8, 1, 'B')");
            var other = Id("INSERT INTO kraty.kro_zamowienia (rok_kal, lpkmk_z, lporz, status) VALUES (2026, 8, 2, 'B')");
            var panel = M1Shipped.Open("edenf1prr07a", "PRR07");
            try
            {
                // The archive question is answered Yes, and the status check follows.
                Assert.Contains("Czy chcesz przenieść zamówienie do archiwum ?", M1Shipped.Run(panel, line, "BPRR07A", "Yes"));
                Assert.Equal("1:A 2:B", EdenHost.Scalar("SELECT string_agg(lporz || ':' || status, ' ' ORDER BY lporz) FROM kraty.kro_zamowienia WHERE id IN (:a, :b)", "a", line, "b", other));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zamowienia WHERE id IN (:a, :b)", "a", line, "b", other);
            }
        }
    }
}

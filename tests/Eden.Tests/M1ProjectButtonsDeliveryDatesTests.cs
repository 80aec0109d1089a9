using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 008's project buttons on PRO00 and SR01's date change (158_m1_project_buttons_delivery_dates.sql), started by their items.</summary>
    [Collection("Eden")]
    public class M1ProjectButtonsDeliveryDatesTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static string Project(long id) => Convert.ToString(EdenHost.Scalar(
            "SELECT coalesce(rok_kal::text, '-') || '/' || coalesce(nr_projekt::text, '-') || '.' || coalesce(nr_projekt2::text, '-') || ' ' || coalesce(status::text, '-') || ' ' || coalesce(data_wykonania::text, '-') FROM produkcja.projekt WHERE id = :p", "p", id));

        [Fact]
        public void Pro00NumbersAnOfferCopiesAProjectUnderItsNextSubNumberAndSetsItsStatus()
        {
            EdenHost.Connect();
            var year = DateTime.Now.Year + 40;
            var numbered = Id("INSERT INTO produkcja.projekt (rok_kal, nr_projekt, nr_projekt2, status, nr_zlec_obcy) VALUES (:y, 7, 1, 5, 'Z/77')", "y", year);
            var offer = Id("INSERT INTO produkcja.projekt (rok_kal) VALUES (:y)", "y", year);
            EdenHost.Execute("WITH s AS (INSERT INTO firma_slownik (kods) VALUES ('PROSTATUS') RETURNING id) " +
                "INSERT INTO firma_slownik_poz (id_firma_slownik, kods, opis) SELECT id, k, o FROM s, (VALUES ('100', 'Zakończony'), ('30', 'W realizacji')) v (k, o)");
            var panel = M1Shipped.Open("edenpro00", "PRO00");

            M1Shipped.Run(panel, offer, "M1BPRO00NN", "Yes");
            M1Shipped.Run(panel, numbered, "M1BPRO00KO", "No");
            Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM produkcja.projekt WHERE rok_kal = :y AND nr_projekt = 7", "y", year));
            M1Shipped.Run(panel, numbered, "M1BPRO00KO", "Yes");
            M1Shipped.Run(panel, offer, "M1BPRO00ZS", "100", "2026-11-30");
            M1Shipped.Run(panel, numbered, "M1BPRO00ZS", "30");

            Assert.Equal(year + "/8.- 100 2026-11-30", Project(offer));
            Assert.Equal(year + "/7.1 30 -", Project(numbered));
            Assert.Equal(year + "/7.2 5 - Z/77", Convert.ToString(EdenHost.Scalar("SELECT rok_kal || '/' || nr_projekt || '.' || nr_projekt2 || ' ' || status || ' - ' || nr_zlec_obcy FROM produkcja.projekt WHERE rok_kal = :y AND nr_projekt2 = 2", "y", year)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Sr01DateChangeSetsTheDeliveryDateWithTheDueDateItCountsOrTheDueDate()
        {
            EdenHost.Connect();
            var counted = Id("INSERT INTO mg_sprzedaz (nr_faktury, dni_zwrotki, term_p) VALUES (901, 14, '2026-01-01')");
            var plain = Id("INSERT INTO mg_sprzedaz (nr_faktury, term_p) VALUES (902, '2026-01-01')");
            var panel = M1Shipped.Open("edensr01dzwr", "SR01");

            // 2026-03-10 plus 14 days is Tuesday 2026-03-24.
            M1Shipped.Run(panel, counted, "M1BSR01DZWR", "1|@|2026-03-10");
            M1Shipped.Run(panel, plain, "M1BSR01DZWR", "2|@|2026-04-30");

            Dates("2026-03-10 2026-03-24", counted);
            Dates("- 2026-04-30", plain);
            panel.MyForm.Dispose();
        }

        private static void Dates(string expected, long id) => Assert.Equal(expected, Convert.ToString(EdenHost.Scalar(
            "SELECT coalesce(d_zwrotki::text, '-') || ' ' || coalesce(term_p::text, '-') FROM mg_sprzedaz WHERE id = :s", "s", id)));
    }
}

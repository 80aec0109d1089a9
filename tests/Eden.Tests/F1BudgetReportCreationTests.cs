/*
 * Runs the F1FR08U action on the FR08 budget reports panel against settlement rows seeded for
 * account 2349, then checks the resulting rb and rb_spec rows. The same action is run three times
 * in order: with no year, which must be refused and create nothing; then as a filing; then as a
 * correction of the same quarter. The finally block deletes every row the test inserted.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A new RB budget report with its lines from the books (BFR08U on FR08, modulf1.rb).</summary>
    [Collection("Eden")]
    public class F1BudgetReportCreationTests
    {
        /// <summary>
        /// Delegates to F1AlgorTests.Id, which appends RETURNING id and returns the new row's id as
        /// a long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => F1AlgorTests.Id(sql, nameValuePairs);

        [Fact]
        public void Bfr08uMakesTheReportWithTheOpenDocumentsOfTheDeclaredAccountsAndRefusesAMissingChoice()
        {
            F1AlgorTests.LogIn();
            // Declares account 2349 for the reports, so the RB/T/5 settlement on 2399 falls
            // outside every declared account.
            var declared = Id("INSERT INTO rb_def (konto, maska) VALUES ('2349', NULL)");
            var year = Id("INSERT INTO iksys.sl_literalny (kods, wartosc) VALUES ('ROK', '2031')");
            var contractor = Id("INSERT INTO kontr (nr_kontr, nip, skrot) VALUES ('K-RB-1', '1112223344', 'Odbiorca RB')");
            var party = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", contractor);
            // Receivables (N) with opera 1 as charges and opera 2 as payments; the Z row and the
            // 2399 row are expected to leave no line.
            EdenHost.Execute("INSERT INTO ks_rozrachunki (nal_zob, konto, id_kontr_perso, nr_dowodu, d_dowodu, term_p, opera, kwota) VALUES " +
                "('N', '2349-01', :p, 'RB/T/1', '2031-04-10', '2031-05-10', 1, 100), ('N', '2349-01', :p, 'RB/T/1', '2031-05-01', NULL, 2, 30), " +
                "('N', '2349-01', :p, 'RB/T/2', '2031-04-12', '2031-04-30', 1, 100), ('N', '2349-01', :p, 'RB/T/2', '2031-07-05', NULL, 2, 100), " +
                "('N', '2349-01', :p, 'RB/T/3', '2031-04-15', NULL, 1, 50), ('N', '2349-01', :p, 'RB/T/3', '2031-06-15', NULL, 2, 50), " +
                "('Z', '2349-01', :p, 'RB/T/4', '2031-04-20', NULL, 2, 80), ('N', '2399-01', :p, 'RB/T/5', '2031-04-20', NULL, 1, 60)", "p", party);
            var reports = F1AlgorTests.OpenPanel("MMF1FR08", "FR08");
            try
            {
                // The answers go to the dialogs in order; the third is the report's choices joined
                // by |@|, here with the year left empty.
                EdenPanels.Click(reports, "F1FR08U", "Yes", "Rb-N|@||@|2|@|Złożenie", "OK");
                Assert.Contains("Nie wybrano roku sprawozdania", string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM rb WHERE typ = 'Rb-N' AND rok = 2031")));

                EdenHost.Dialogs.Clear();
                EdenPanels.Click(reports, "F1FR08U", "Yes", "Rb-N|@|2031|@|2|@|Złożenie", "OK");
                Assert.Contains("Sprawozdanie utworzono", string.Join(" | ", EdenHost.Dialogs));
                EdenPanels.Click(reports, "F1FR08U", "Yes", "Rb-N|@|2031|@|2|@|Korekta", "OK");
                // After the filing and the correction, the second quarter holds two reports:
                // korekta 0 and korekta 1.
                Assert.Equal("0 1", EdenHost.Scalar("SELECT string_agg(korekta::text, ' ' ORDER BY korekta) FROM rb WHERE typ = 'Rb-N' AND rok = 2031 AND kwartal = 2"));
                // RB/T/1's 100 less the 30 paid in May leaves 70; RB/T/2 keeps 100 because its
                // payment falls in July, after the quarter; RB/T/3, paid in full in June, has no
                // line.
                Assert.Equal("RB/T/1 70.00 2031-04-10 2031-05-10 K-RB-1 1112223344 t | RB/T/2 100.00 2031-04-12 2031-04-30 K-RB-1 1112223344 t",
                    EdenHost.Scalar("SELECT string_agg(concat_ws(' ', s.nr_dowodu, s.kwota, s.d_dowodu, s.term_p, s.nr_kontr, s.nip, s.bloka), ' | ' ORDER BY s.nr_dowodu) " +
                        "FROM rb_spec s JOIN rb r ON r.id = s.id_rb WHERE r.typ = 'Rb-N' AND r.rok = 2031 AND r.korekta = 0 AND s.nr_dowodu LIKE 'RB/T/%'"));
            }
            finally
            {
                reports.MyForm.Dispose();
                // Deletes child rows before the rows they reference: rb_spec before rb,
                // kontr_perso before kontr.
                EdenHost.Execute("DELETE FROM rb_spec WHERE id_rb IN (SELECT id FROM rb WHERE typ = 'Rb-N' AND rok = 2031); DELETE FROM rb WHERE typ = 'Rb-N' AND rok = 2031; " +
                    "DELETE FROM ks_rozrachunki WHERE nr_dowodu LIKE 'RB/T/%'; DELETE FROM kontr_perso WHERE id = :p; DELETE FROM kontr WHERE id = :k; " +
                    "DELETE FROM rb_def WHERE id = :d; DELETE FROM iksys.sl_literalny WHERE id = :y", "p", party, "k", contractor, "d", declared, "y", year);
            }
        }
    }
}

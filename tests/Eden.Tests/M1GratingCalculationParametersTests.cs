/*
 * Checks that the PRS04SPEC renumbering button numbers the chosen row's calculation's parameters
 * 1, 2, 3 in the order of their old numbers, with the unnumbered row last, while a row of another
 * calculation keeps its number.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The gratings' calculation parameters (PRS04SPEC, sub-menu Kraty) and their renumbering button.</summary>
    [Collection("Eden")]
    public class M1GratingCalculationParametersTests
    {
        [Fact]
        public void Prs04specrRenumbersTheParametersOfTheChosenRowsCalculationInTheirOrder()
        {
            EdenHost.Connect();
            // Calculation 9101 gets three rows (numbers 5, 9 and none) and calculation 9102 gets
            // one (7); first holds the id that Scalar hands back, and the button is run on that
            // row.
            var first = Convert.ToInt64(EdenHost.Scalar("INSERT INTO kraty.parametry_kalkulacji_spec (id_parametry_kalkulacji, nazwa_pola, wartosc, lporz) " +
                "VALUES (9101, 'T_PRS04', 'A', 5), (9101, 'T_PRS04', 'B', 9), (9101, 'T_PRS04', 'C', NULL), (9102, 'T_PRS04', 'D', 7) RETURNING id"));
            var panel = M1Shipped.Open("edenprs04", "PRS04SPEC");
            try
            {
                var dialogs = M1Shipped.Run(panel, first, "M1PRS04SPECR");

                // The button must raise no dialog at all; the dialogs' text is the failure
                // message.
                Assert.True(dialogs.Length == 0, dialogs);
                Assert.Equal("A1 B2 C3 D7", EdenHost.Scalar("SELECT string_agg(wartosc || lporz, ' ' ORDER BY wartosc) FROM kraty.parametry_kalkulacji_spec WHERE nazwa_pola = 'T_PRS04'"));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.parametry_kalkulacji_spec WHERE nazwa_pola = 'T_PRS04'");
            }
        }
    }
}

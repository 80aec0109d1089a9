/*
 * Sets up page headings for two balance-confirmation report layouts. Each method sets the same two
 * report flags and its own title, runs a heading algorithm chosen by orientation, then prints two
 * column-heading rows.
 */
using System.Drawing.Printing;
using QualaTro.Algor;
using QualaTro.Report.F1;

namespace QualaTro.Report.F1.FiSaldaGrid
{
    public partial class BFR06DRU1 : ReportBase
    {
        public void A95()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Wykaz kontrahentów z zerowym saldem";
            // An orientacja of 1 runs NAGLOWEK1, and any other value runs NAGLOWEK0.
            if (orientacja == 1)
            {
                RunAlgor("NAGLOWEK1", 0);
            }
            else
            {
                RunAlgor("NAGLOWEK0", 0);
            }
            // The first entry tags the row, and the rest are captions. The second row lines up
            // under the first to make two-line headings.
            DruP(new string[] { "z21", "Numer        ", "Nr    ", "Nazwa           ", "", "Data   ", "Data   ", "Uwagi" });
            DruP(new string[] {"z22","potwierdzenia", "kontr.", "i adres odbiorcy", "", "wysyłki", "powrotu","     " });
        }
        public void A96()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie potwierdzeń sald faktur";
            if (orientacja == 1)
            {
                RunAlgor("NAGLOWEK1", 0);
            }
            else
            {
                RunAlgor("NAGLOWEK0", 0);
            }
            // Two amount columns make ten entries per row here, against eight in A95.
            DruP(new string[] { "w21", "Numer        ", "Nr    ", "Nazwa           ", "", "Kwota     ", "Kwota     ", "Data   ", "Data   ", "Uwagi" });
            DruP(new string[] {"w22","potwierdzenia", "kontr.", "i adres odbiorcy", "", "należności", "zobowiązań", "wysyłki", "powrotu","     " });
         }
    }
}

/*
 * Runs the opening step of a report. After a preliminary algorithm call, it accepts the period
 * only when both ends share a year and the start month does not exceed the end month. It then sets
 * a detail level from nr_synt, passes per-section flags to FormatDruk, resets counters, emits the
 * header, builds tables and calls SqlSorti. Otherwise it only shows a message.
 */
using QualaTro.Algor;
using QualaTro;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGEWID : ReportBase
    {
        public void A00()
        {
            RunAlgor(raportShort, 89);
            // b is 1 only when arok equals brok and amc is at most bmc, because multiplying the
            // two 0/1 values acts as a logical AND; e.g. amc=3, bmc=2 gives 1*0 = 0.
            b = ((arok == brok) ? 1 : 0) * ((amc <= bmc) ? 1 : 0);
            if (b == 1)
            {
                n_synt = 0;
                // An empty nr_synt leaves the level at 0, and values outside 1..3 are also forced
                // back to 0.
                if (!IsEmpty(nr_synt))
                {
                    n_synt = ToInt(nr_synt);
                    if ((n_synt < 1))
                    {
                        n_synt = 0;
                    };
                    if ((n_synt > 3))
                    {
                        n_synt = 0;
                    };
                };
                // Each flag is true when the level is below that section's threshold; e.g.
                // n_synt=2 passes false for d01 through p12 and true for p03 and p13.
                FormatDruk("d01", ((n_synt < 1)));
                FormatDruk("d02", ((n_synt < 1)));
                FormatDruk("p01", ((n_synt < 2)));
                FormatDruk("p11", ((n_synt < 2)));
                FormatDruk("p02", ((n_synt < 2)));
                FormatDruk("p12", ((n_synt < 2)));
                FormatDruk("p03", ((n_synt < 3)));
                FormatDruk("p13", ((n_synt < 3)));
                color_dok = false;
                selekcja = true;
                // These counters and flags are reset before RunAlgor 90 runs.
                lp_5 = 0;
                lp_4 = 0;
                lp_3 = 0;
                lp_2 = 0;
                is_dok = false;
                lp_blad = 0;
                lp_ujemne = 0;
                RunAlgor(raportShort, 90);
                Header(raportShort, 91);
                TOrder = Tabl(27);
                TKumul = Tabl(57, 39, 4, 0);
                t1 = Tabl("", "", 0m, "", "", "");
                t2m = Tabl(0m, 0m, 0m, 0m);
                t2p = Tabl(0m, 0m, 0m, 0m);
                t2d = Tabl(0m, 0m, 0m, 0m);
                t3p = Tabl(0m, 0m, 0m, 0m);
                t3d = Tabl(0m, 0m, 0m, 0m);
                t4p = Tabl(0m, 0m, 0m, 0m);
                t4d = Tabl(0m, 0m, 0m, 0m);
                t5p = Tabl(0m, 0m, 0m, 0m);
                t5d = Tabl(0m, 0m, 0m, 0m);
                SqlSorti("t", TOrder, TKumul);
            }
            else
            {
                // Reached when the year or month check fails; no tables are built.
                ShowM("Źle podany zakres miesięcy dla raportu Ewidencji ilościowo-wartościowej.", "Ewidencja ilościowo-wartościowa", 0);
            };
        }
    }
}

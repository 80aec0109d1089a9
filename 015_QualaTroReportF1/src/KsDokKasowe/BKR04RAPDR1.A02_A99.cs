/*
 * Runs report algorithm 20 and then, when ab is 2, runs algorithm 2 again with org_kop set to
 * "Kopia", either below a dashed line on page 1 or on a new page; A99 only sets x.
 */
using System.Linq.Expressions;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04RAPDR1:ReportBase
    {
        public void A02()
        {
            tp = Tabl(2, 3, 4, 5, 6);
            DTVDruY("PK", "p03", "tp");
            RunAlgor(raport, 20);
            nr_str = NumerStrony();
            poz_y = GetPosY();

            if (ToInt(ab) == 2)
            {
                // The copy goes on the same page only on page 1 while the position is still above
                // 145.
                zm = (nr_str == 1 && poz_y < 145) ? 1 : 0;

                if (zm == 1)
                {
                    // r moves the position to 5 past the line drawn at 145; for example, poz_y 100
                    // gives r = 50.
                    r = (145 - poz_y) + 5;
                    Draw("STR", "----------------------------------------------------------------------------------------------------------------------------", "Arial", 12, 2, 0, 0, 0, 10, 145, 0);
                    ok_y = 170;
                    LineMove(1, r);
                    org_kop = "Kopia";
                    RunAlgor(raport, 91);
                    RunAlgor(raport, 2);
                }
                else
                {
                    org_kop = "Kopia";
                    NowaStrona();
                    PartAdd(true);
                    RunAlgor(raport, 2);
                }
            }
            p = 1;
        }

        public void A99()
        {
            x = 1;
        }
    }
}

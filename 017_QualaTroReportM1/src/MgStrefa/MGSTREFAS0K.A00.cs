/*
 * Clears flags and counters, runs the algorithm and header steps, zeroes t2, passes two new tables
 * to SqlSorti, then prints an OGÓŁEM line from t2[3].
 */
using System.Linq.Expressions;
using System.Dynamic;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS0K : ReportBase
    {
        public void A00() {
            selekcja = false;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            lp=0;
            param = true;
            t2 = SqlZerujT(t2);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
            // param was set true above, so this line prints unless SqlSorti changes param.
            if (param )
            {
                DruP("p02","","OGÓŁEM","", t2[3]," " );
            }
        }
    }
}

/*
 * Resets report state: settles the wart2hide flag, runs steps 90 and 91, zeroes t2, t3, p1 and p2,
 * then sorts "t".
 */
namespace QualaTro.Report.M1.MgStrefa
{
    using QualaTro.Algor;
    using System.Windows.Forms;

    public partial class MGSTREFAAB : ReportBase
    {
        public void A00()
        {
            // An empty wart2hide becomes false, so column 4 is then hidden.
            wart2hide = (IsEmpty(wart2hide) ? false : wart2hide);
            if (!wart2hide) ColumnHide("p", (4));
            selekcja = false;
            RunAlgor(raportShort, (90));
            Header(raportShort, (91));
            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);
            p1 = (0);
            p2 = (0);
            TOrder = Tabl(10);
            TKumul = Tabl(2, 0);
            // TOrder and TKumul must be built first.
            SqlSorti("t", TOrder, TKumul);
        }

    }
}

/*
 * Sets up a report run: A00 defaults datap, resets lp, runs raportShort steps 90 and 91 and sorts
 * "t" by two tables; A91 picks the NAGLOWEKKADR variant from pieczec.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrKary
{
    public partial class SLUZBOWA : ReportBase
    {
        public void A91()
        {
            if (IsEmpty(pieczec)) pieczec = true;
            raport_wydruk = datap;
            // An empty pieczec has become true above, so it selects variant 0.
            if (pieczec)
            {
                RunAlgor("NAGLOWEKKADR", 0);
            }
            else
            {
                RunAlgor("NAGLOWEKKADR",1);
            }
        }

        public void A00()
        {
            if (IsEmpty(datap)) datap = DataNowD();
            lp = 0;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            TOrder = Tabl(08);
            TKumul = Tabl(130);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}

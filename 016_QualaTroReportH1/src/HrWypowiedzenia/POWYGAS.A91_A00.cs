/*
 * A00 sets up the run by defaulting the date, resetting lp, running step 90, registering header 91
 * and sorting by tables 10 and 130, while A91 prints the NAGLOWEKKADR heading.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class POWYGAS : ReportBase
    {
        public void A91()
        {
            if (IsEmpty(pieczec)) pieczec = true;
            raport_wydruk = datap;

            // A set flag picks NAGLOWEKKADR variant 0 and a cleared one picks variant 1, so an
            // empty flag, defaulted to true above, ends in variant 0.
            if (pieczec)
            {
                RunAlgor("NAGLOWEKKADR", 0);
            }
            else
            {
                RunAlgor("NAGLOWEKKADR", 1);
            }
          
            LineMove(1, 35);
        }
        public void A00()
        {
            // An empty datap falls back to today's date, which is the value A91 copies into
            // raport_wydruk.
            if (IsEmpty(datap)) datap = DataNowD();
            lp = 0;

            RunAlgor(raportShort, 90);
            Header(raportShort, 91);

            TOrder = Tabl(10);
            TKumul = Tabl(130);

            SqlSorti("t", TOrder, TKumul);
        }
    }
}

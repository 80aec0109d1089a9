/*
 * A00 defaults datap to today, resets lp, runs algorithm 90, calls Header with 91 and passes
 * tables 8 and 130 to SqlSorti; A91 picks the NAGLOWEKKADR variant from pieczec.
 */
using Microsoft.Win32;
using QualaTro.Algor;
using QualaTro.Report;

namespace QualaTro.Report.H1.HrKary
{
    public partial class AUPOMNIE : ReportBase
    {
        #region A91
        public void A91()
        {
            // An unset pieczec counts as true, so variant 0 runs by default.
            if (IsEmpty(pieczec)) pieczec = true;
            raport_wydruk = datap;
            if (pieczec) RunAlgor("NAGLOWEKKADR", 0);
            else RunAlgor("NAGLOWEKKADR", 1);
        }
        #endregion
        #region A00 - startowy
        public void A00()
        {
            if (IsEmpty(datap)) datap = DataNowD();
            lp = 0;

            RunAlgor(raportShort, 90);

            /*заголовок*/
            Header(raportShort, 91);

            TOrder = Tabl(8);
            TKumul = Tabl(130);

            SqlSorti("t", TOrder, TKumul);
        }
        #endregion
    }
}

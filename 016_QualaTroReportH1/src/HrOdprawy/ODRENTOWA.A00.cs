/*
 * Defaults an empty date to today, resets lp, runs raportShort steps, then sorts with TOrder and
 * TKumul.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODRENTOWA : ReportBase
    {
        public void A00()
        {
            if (IsEmpty(datap)) datap = DataNowD();

            lp = 0;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);

            TOrder = Tabl(4);
            TKumul = Tabl(120);

            // Called last, after TOrder and TKumul are assigned.
            SqlSorti(@"t", TOrder, TKumul);
        }


    }
}

/*
 * Prepares the ZALROZBUT report for a run by resetting sum_kw_wal and lp, registering the header
 * and footer, building two tables for SqlSorti, and then adjusting the column layout.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.WelvoMex
{
    public partial class ZALROZBUT : ReportBase
    {
        public void A00()
        {
            sum_kw_wal = 0m;
            raport = "ZALROZBUT";
            A90();
            Header(raport, 91);
            A93();
            Footer(raport, 92);
            lp = 0;
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);

            // Column p06 is hidden only when KoPe[7] is zero; any other value leaves it shown.
            if (KoPe[7] == 0) ColumnHide("p06", "Kwota waluty", false);
        }
    }
}

/*
 * Prepares the report's state: fills blank inputs, resets the counter and selection flag, runs an
 * algorithm, then builds two tables for a sorting call.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class SKIERBAD : ReportBase
    {
        #region A00/////////////////////////////////////////////////////////

        public void A00()
        {
            cel = Coalesce(cel, "");

            if (IsEmpty(datap))
            {
                datap = DataNowD();
            }
            lp = 0;
            selekcja = true;
            RunAlgor(raportShort, 90);
            TOrder = Tabl(7);
            TKumul = Tabl(130);
            // Both tables are created just above, so they exist before SqlSorti receives them.
            SqlSorti("t", TOrder, TKumul);

        }
        #endregion


    }
}

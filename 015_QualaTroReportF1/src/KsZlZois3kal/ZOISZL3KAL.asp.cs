/*
 * When view Q has rows, runs DTVDruQ on it with fl_r set only for that call, then adds table R
 * into ty and removes R.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois3kal
{
    public partial class ZOISZL3KAL : ReportBase
    {
        public void A51()
        {
            if (DTVCount("Q") > 0)
            {
                fl_r = true;
                DTVDruQ("Q", p127, TQ, "R,-1,14,15,4,5,6,7,8,9,10,11,12,13");
                fl_r = false;

                tx = DTVTabl("R", "_");
                ty = TablSum(ty, tx);
                DTVRemove("R");
            }
        }

    }
}

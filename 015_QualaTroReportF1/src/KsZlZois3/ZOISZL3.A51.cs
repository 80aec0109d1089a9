/*
 * When DTVCount reports entries for "Q", A51 runs DTVDruQkorBO with fl_r raised, then adds the
 * table taken from "R" into ty and removes "R".
 */
using System.Runtime.InteropServices;

using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using CSharpArgumentInfo = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo;
using CSharpArgumentInfoFlags = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags;

using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois3
{
    public partial class ZOISZL3 : ReportBase
    {
        public void A51()
        {
            // At a zero count, ty is left unchanged.
            if (DTVCount("Q") > 0)
            {
                // fl_r is true only during this call.
                fl_r = true; DTVDruQkorBO("Q", p127, TQ, "R,-1,14,15,4,5,6,7,8,9,10,11,12,13", c5, c6); fl_r = false;

                // "R" is removed only after its table is summed into ty.
                tx = DTVTabl("R", "_"); ty = TablSum(ty, tx); DTVRemove("R");
            }
        }


    }

}

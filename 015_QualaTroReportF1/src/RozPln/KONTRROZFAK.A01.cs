/*
 * Emits one line per call; on the first call it also emits a "p10" line and starts the running
 * total t2, and on every call it alternates between two line layouts.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Report.F1.RozPln
{
    /// <summary>
    /// Раcсчет задолженности
    /// </summary>
    public partial class KONTRROZFAK : ReportBase
    {
        public void A01()
        {
            // lp_2 counts earlier calls, so zero marks the first call, where t2 must start as a
            // copy of t instead of being summed into.
            if(lp_2 == 0)
            {
                DruP( "p10", t[10], "", "", "", t[11], "", "", "", "", "", "", "", "", "" );
                t2 = TablCopy( t );
            }
            else
            {
                t2 = TablSum( t2, t );
            }
            // Flipping colp makes consecutive calls alternate between "p01" and "p11".
            colp = !colp;
            p_1 = colp ? "p01" : "p11";
            // The last value is t[8] minus t[9]; for example, 100 and 40 give 60.
            DruP( p_1, t[0], t[1], t[2], t[3], t[i_za], t[5], t[6], t[7], t[8], t[9], t[8]-t[9] );
            lp_2 = lp_2 + 1;

        }

    }
}

/*
 * Prints one row when t[9] is "0", adds its t[10] and t[11] to the tobr, ts and tr total pairs,
 * and counts the row by its t[4] code.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.F1.KsDokBankowe
{
    public partial class BKR05DRU1B : ReportBase
    {
        public void A01()
        {
            if (t[9] == "0")
            {
                // The slot after t[8] gets an empty string rather than t[9].
                DruP(this, "p03", t[0], t[3], t[4], t[5], t[6], t[7], t[8], "", t[10], t[11]);
                tobr[0] = tobr[0] + t[10];
                tobr[1] = tobr[1] + t[11];
                ts[0] = ts[0] + t[10];
                ts[1] = ts[1] + t[11];
                tr[0] = tr[0] + t[10];
                tr[1] = tr[1] + t[11];
                // Each row raises exactly one counter: "BP" and "BW" return early, so il_poz
                // counts rows with any other code.
                if (t[4] == "BP")
                {
                    il_kp = il_kp + 1;
                    return;
                }
                if (t[4] == "BW")
                {
                    il_kw = il_kw + 1;
                    return;
                }
                il_poz = il_poz + 1;
            }
        }
    }
}

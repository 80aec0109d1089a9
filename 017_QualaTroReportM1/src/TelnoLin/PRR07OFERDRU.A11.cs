/*
 * Prints one row of t in a layout picked by rodzaj, then adds t[5] into suma.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRR07OFERDRU : ReportBase
    {
        public void A11()
        {

           if (rodzaj != "1") DruY("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6]);
           else DruY("d01", t[0], t[1], t[2], t[4]);
           // This runs for both layouts, so t[5] is summed even when the d01 row leaves it out.
           suma = suma + t[5];
        }
    }
}

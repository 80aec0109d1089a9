/*
 * Passes each item produced from OFER[5], a carriage-return delimiter and SplitToTabl to DruP,
 * under key m02 when rodzaj is "C" and m01 otherwise.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRR01OFERDRU : ReportBase
    {
        public void A92()
        {
            if (!IsEmpty(OFER[5]))
            {
                c1 = "\r";

                tt = SplitToTabl(OFER[5], c1);

                foreach(var ir in tt)
                {
                    // Removes line feeds from each item, such as those left over from \r\n pairs.
                    s1a = Replace(ir, "\n", "");

                    if(rodzaj != "C")
                    {
                        DruP("m01", s1a);
                    }
                    else
                    {
                        DruP("m02", s1a);
                    }

                }

            }
        }
    }
}

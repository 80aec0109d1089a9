/*
 * A34 sets ts to a Tabl of five empty strings and twelve zero decimals, swapped for DTVTabl("S",
 * "_") when fl_s is set; A35 does nothing.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois2
{
    public partial class ZOISZL2 : ReportBase
    {
        public void A34()
        {
            base.ts = Tabl(new object[] { "", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m });
            if (fl_s)
            {
                ts = base.DTVTabl("S", "_");
                // An empty DTVTabl result is replaced by the same default Tabl.
                if (IsEmpty("ts"))
                {
                    ts = Tabl(new object[] { "", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m });
                }
            }
        }

        public void A35()
        {
        }
    }
}

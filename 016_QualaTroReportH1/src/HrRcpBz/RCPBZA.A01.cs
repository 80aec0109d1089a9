/*
 * Prints one "p01" row per record in t, filling a default text in t[17] and numbering only rows
 * whose t[0] differs from the previous row.
 */
using System.Drawing.Imaging;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrRcpBz
{
    public partial class RCPBZA : ReportBase
    {
        public void A01()
        {
            if (IsEmpty(t[17]))
            {
                // A later match overwrites an earlier one, so t[14] values "2" or "3" win over the
                // t[13] check.
                t[17] = " ";
                if (t[13] == "51" || t[13] == "52" || t[13] == "53" || t[13] == "91")
                {
                    t[17] = " dzień wolny";
                }
                if (t[14] == "2")
                {
                    t[17] = "  II zmiana";
                }
                if (t[14] == "3")
                {
                    t[17] = "  III zmiana";
                }
            }
            if (t[18] > 0)
            {
                // For example, t[18] = 2 with "  II zmiana" gives " nadl.=2   II zmiana".
                t[17] = " nadl.=" + ToString(t[18]) + " " + t[17];
            }
            // A repeated t[0] prints an empty number, so lp counts runs of equal t[0], not rows.
            if (t[0] == id)
            {
                DruP("p01", "", t[1], t[2], t[3], t[5], t[7], t[8], t[9], t[10], t[11], t[12], t[13], t[14], t[15], t[16], t[kol_nr]);
                return;
            }
            id = t[0];
            lp = lp + 1;
            DruP("p01", lp, t[1], t[2], t[3], t[5], t[7], t[8], t[9], t[10], t[11], t[12], t[13], t[14], t[15], t[16], t[kol_nr]);
        }
    }
}

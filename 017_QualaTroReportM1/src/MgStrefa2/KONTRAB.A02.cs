/*
 * Turns the code in t2[0] into a section label, prints one "p02" line with that label and t2[5]
 * counted in "szt", then resets lp and t2.
 */
using System.Linq.Expressions;

namespace QualaTro.Report.M1.MgStrefa2
{
    public partial class KONTRAB : QualaTro.Algor.ReportBase
    {
        public void A02()
        {
        // Exact, case-sensitive comparison; for example "WZ2" gives naz "WYMIANY".
        if (t2[0] == "WZ1")
            {
            naz = "ANULOWANIA";
            }
            else
            {
            if (t2[0] == "WZ2")
                {
                naz = "WYMIANY";
                }
                else
                {
                if (t2[0] == "WZ3")
                    {
                    naz = "DUPLIKATY";
                    }
                    else
                    {
                    if (t2[0] == "RU")
                        {
                        naz = "ZWROTY";
                        }
                        else
                        {
                        // Any other code, null included, leaves the label empty.
                        naz = "";
                        };
                    };
                };
            };

        DruP("p02", "", "", "", naz, "", "", t2[5], "szt", "", "", "", "");
        lp = 0;
        // t2 takes SqlZerujT's result only after the line is printed.
        t2=SqlZerujT(t2);
        }
    }
}

/*
 * Prints the topic A line by resetting lp, calling LineMove with "p02", then calling DruP.
 */
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class OKRNIESKL : ReportBase
    {
        // wydruk linii tematu A :
        public void A02()
        {
            lp = 0;
            LineMove(-1, "p02");
            // The array has eight entries: "p03" followed by seven empty strings.
            DruP(new[]{"p03","", "", "", "", "", "", ""});
        }
    }
}

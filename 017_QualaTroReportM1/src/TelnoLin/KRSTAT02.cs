/*
 * Adds to the report class a method that sets x to 1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class KRSTAT02 : ReportBase
    {
        public void A90()
        {
            x = 1;
        }
    }
}

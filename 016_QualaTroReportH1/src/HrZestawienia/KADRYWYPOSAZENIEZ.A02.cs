/*
 * A02 sets the lp field, shared by this partial class, back to zero.
 */
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrZestawienia
{
    public partial class KADRYWYPOSAZENIEZ : ReportBase
    {
        public void A02() {
            lp = 0;
        }
    }
}

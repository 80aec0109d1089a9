/*
 * A02 only resets the lp member to zero; it returns nothing.
 */
using System.Linq.Expressions;

using QualaTro.Algor;

namespace QualaTro.Report.M1.MgOdziez
{
    public partial class HRODZIEZ:ReportBase
    {
        public void A02()
        {
            lp = 0;
        }
    }
}

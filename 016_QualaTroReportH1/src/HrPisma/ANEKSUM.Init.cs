/*
 * Gives the ANEKSUM report an Init override whose empty body does no setup when called.
 */
using System.Windows.Forms;
using System.Globalization;
using QualaTro.Algor;
using Culture = System.Globalization.CultureInfo;

namespace QualaTro.Report.H1.HrPisma
{
    public partial class ANEKSUM : ReportBase
    {
        public override void Init()
        {
        }
    }
}

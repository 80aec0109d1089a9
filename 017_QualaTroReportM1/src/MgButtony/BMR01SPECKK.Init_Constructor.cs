/*
 * Gives the BMR01SPECKK report an empty Init override and an empty parameterless constructor.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgButtony
{
    public partial class BMR01SPECKK : ReportBase
    {
        public override void Init()
        {

        }

        public BMR01SPECKK()
        {
        }
    }
}

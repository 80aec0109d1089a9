/*
 * A02 sets tp from Tabl called with fourteen fixed integers.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01ILOSCIOWY : ReportBase
    {
        public void A02()
        {
            // The values are 1 at the sixth and seventh places, 2 at the ninth, 3 at the eleventh,
            // and -1 everywhere else.
            tp = Tabl(
                -1, -1, -1, -1, -1, 
                01, 01, -1, 
                02, -1, 
                03, -1, -1, -1);
        }

    }
}

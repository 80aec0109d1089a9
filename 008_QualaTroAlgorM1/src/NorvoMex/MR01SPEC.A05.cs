
/*
 * MR01SPEC's A05 step only forwards fixed arguments to RunAlgor.
 */
namespace QualaTro.Algor.M1.NorvoMex
{
    public partial class MR01SPEC : AlgorBase
    {
        public void A05()
        {
            RunAlgor("COMBOSUB", 3);
        }
    }
}

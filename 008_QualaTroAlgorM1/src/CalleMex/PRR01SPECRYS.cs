/*
 * Exposes A32, which calls the inherited RunAlgor with "RYSKRATY" and 0.
 */
#region


#endregion

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01SPECRYS : AlgorBase
    {
        public void A32()
        {
            RunAlgor("RYSKRATY", 0);
        }
    }
}

/*
 * Refreshes the SKORKROPKI grid through the inherited GridRefresh when menu action A01 runs.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix
{
    public class SKORKROPKI : AlgorBase
    {
        #region "MENU"

        public void A01()
        {
            GridRefresh("SKORKROPKI");
        }
        #endregion

    }
}

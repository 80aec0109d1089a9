/*
 * Calls the inherited GridRefresh with the key ZR02 from its A02 handler.
 */
using System.Windows.Forms;
using System.Timers;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.AvZakup
{
    public class KSUZYT2 : AlgorBase
    {
        #region ver 2
        public void A02(){
            GridRefresh("ZR02");
        }
        #endregion
    }
}

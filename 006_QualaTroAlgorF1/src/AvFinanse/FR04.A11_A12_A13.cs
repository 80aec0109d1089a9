/*
 * Adds three actions to FR04: A11 does nothing, A12 calls GridRefreshForm with "Finanse" and
 * "FP13", and A13 calls GridRefresh with "FR04".
 */
using System.Windows.Forms;


namespace QualaTro.Algor.F1.AvFinanse
{
    public partial class FR04 : AlgorBase
    {
        public void A11()
        {
        }
        public void A12()
        {
            GridRefreshForm("Finanse", "FP13");            
        }
        public void A13()
        {
            GridRefresh("FR04");           
        }
    }
}

/*
 * A13 refreshes the PRR09 grid only when the flag cleared in A00 is still false and Combo equals
 * CBPRRMM.
 */
using System.Drawing.Printing;
using System.Net.Mail;
using System.Windows.Forms;
using QualaTro.Algor.M1;


namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR09 :AlgorBase  {

        private dynamic open_panel_prr09;

        public void A00()
        {
            open_panel_prr09 = false;
        }

       
        public void A13()
        {
             if (open_panel_prr09 == false && Combo == "CBPRRMM") {
                       GridRefresh("PRR09");
                   }
                   // Cleared on every call, refreshed or not.
                   open_panel_prr09 = false;
            
            
        }
    }
}

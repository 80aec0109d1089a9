/*
 * Declares handlers A10 and A20 on AlgorBase; both bodies are empty, so calling them does nothing.
 */
using System.Drawing.Printing;
using System.Net.Mail;
using System.Windows.Forms;
using QualaTro.Algor.M1;


namespace QualaTro.Algor.M1.CalleMex
{   
    public class PRRPACZKI :AlgorBase
    
{






        public void A10()
        {

        }



        public void A20()
        {

        }

    }
}

/*
 * When A00 is called, it sets the current cell of panel PRR010 to the grupid column.
 */
using System.Drawing.Printing;
using System.Net.Mail;
using System.Windows.Forms;
using QualaTro.Algor.M1;


namespace QualaTro.Algor.M1.CalleMex
{   
    public class PRR10 :AlgorBase  {




        public void A00()
        {
             PanelSetCurrentCell("PRR010", "grupid");
        }

    }
}

/*
 * Handles the PRR08SPEC panel. A01 sets panel_paint, runs step 60 of PRR06KSPECP and then
 * refreshes the PRR08SPEC and PRR08SPECD grids. A03 delegates to A34, which reads id_kr_zlec from
 * the PRR08SPEC panel into T34, runs step 61 and refreshes the picture box.
 */
using System.Drawing.Printing;
using System.Net.Mail;
using System.Windows.Forms;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.CalleMex
{    
    public class PRR08SPEC :AlgorBase  {




        public void A01()
        {
            panel_paint = "PRR08SPEC";
            // panel_paint is assigned before step 60 runs, so it is already set when that step
            // executes.
            RunAlgor("PRR06KSPECP", 60);
            GridRefresh("PRR08SPEC");
            GridRefresh("PRR08SPECD");
        }




        public void A02()
        {
            GridRefreshMyForm("PRR06");
            GridRefreshMyForm("PRR08CD");
        }




        public void A03()
        {
            A34();
        }




        public void A34()
        {
            //PRR08SPEC
            //odswiezenie dolnego panelu (strony DRUGA)
             
                
            T34 = ReadFieldPanel(new[] { "PRR08SPEC", "id_kr_zlec" });
            
            RunAlgor("PRR06KSPECP", 61);
            
            RefreshPictureBox("PRR08SPEC");
        } 
    }
}

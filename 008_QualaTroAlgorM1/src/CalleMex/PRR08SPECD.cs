/*
 * Draws a WAGA label and the master-master record's waga value, then runs the same PRR08SPEC logo
 * refresh as PRR08SPEC.A34, but only when id_kr_zlec is filled. A00 sets the fonts, colours and
 * number mask that A03 later uses. A01 simply calls A03.
 */
using System.Drawing.Printing;
using System.Net.Mail;
using System.Windows.Forms;
using QualaTro.Algor.M1;


namespace QualaTro.Algor.M1.CalleMex
{   
    public class PRR08SPECD :AlgorBase  {


        public void A00()
        {
            font = Tabl("Verdana", 12, 0);
            font1 = Tabl("Verdana", 12, 0);
            color = "64;0;64";
            color1 = "0;32;128";
            maska = "####### ### ##0.0000;-####### ### ##0.00;0.00";
            DrawString("WAGA:", "font", color1, 10, 5);
        }



        public void A01()
        {
            A03();
        }




       
        public void A03()
        {
        
            RefreshPcBox();
            RefreshCounters("PRR08SPECD");

            //YKUAAPX=XXZ.(17.PRR08SPECD.1N.$Qp1) - Zawiera wagę artykułu brutto.
            TM = ReadFieldMasterMaster(new[] { "waga" });
            if (IsEmpty(TM[0]))
            {
                // An empty weight is replaced by 0, so Format always receives a number.
                TM[0] = 0;
            }

            DrawString("WAGA:", "font", color1, 10, 5);
            DrawString(Format(TM[0], maska), "font1", color, 75, 5);
            A34();
        }



        public void A34()
        {
            //PRR08SPECD
            //aktualizacja logo

            panel_paint = "PRR08SPEC";
            T34 = ReadField(new[] { "id_kr_zlec" });
            // Step 61 and the picture refresh are skipped when the current row has no id_kr_zlec.
            if (!IsEmpty(T34[0]))
            {                
                RunAlgor("PRR06KSPECP", 61);
                RefreshPictureBox("PRR08SPEC");
            }

        }
    }
}

/*
 * Reads an id from the PRO00FAK panel, fetches six totals for it through the database function
 * mg.faktura_sumy, and draws them on the same panel as two columns of three formatted numbers. A01
 * and A03 both just run A41.
 */
using QualaTro.Algor;
using System.Windows.Forms;

/* STANDARDOWA FAKTURA PRO00FAK
*/

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO00FAK : AlgorBase
    {
        public void A01()
        {
            A41();
        }

        public void A03()
        {
            A41();
        }

        public void A41()
        {
            font2 = Tabl("Verdana", 9, 0);
            color2 = "0;0;0";
            // The mask has three sections, for positive, negative and zero values, each with two
            // decimal places.
            maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";

            Tfak = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
            TfakW = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);

            Tid = ReadFieldPanel("PRO00FAK","id");
            // An empty id is replaced by 0 so the query still gets a parameter.
            if (IsEmpty(Tid[0])) Tid = Tabl(0); // co╤ nie tak, nie ma tokena

            // The function returns an array, and its first six elements become the six result
            // columns.
            SqlSetCommand(@" select x[1], x[2], x[3], x[4], x[5], x[6] from ( select mg.faktura_sumy(:id_sprz) as x ) x  ", 0);

            SqlAddParameter("id_sprz", Tid[0]);

            SqlOpenQuery(0,null);

            TFakturaSumy = ReadSelect(0);

            // Results 0-2 fill slots 6-8 of Tfak and results 3-5 fill the same slots of TfakW.
            Tfak[6] = TFakturaSumy[0];
            Tfak[7] = TFakturaSumy[1];   
            Tfak[8] = TFakturaSumy[2];

            TfakW[6] = TFakturaSumy[3];
            TfakW[7] = TFakturaSumy[4];   
           TfakW[8] = TFakturaSumy[5];

            // The offsets put the columns at x 240 and 360 and the rows at y 10, 35 and 60.
            x = -660; y =-100;
            
            DrawStringPanel("PRO00FAK", Format(Tfak[6],maska2), "font2", color2, 900 + x, 110 + y, 1, 0);
            DrawStringPanel("PRO00FAK", Format(Tfak[7],maska2), "font2", color2, 900 + x, 135 + y, 1, 0);
            DrawStringPanel("PRO00FAK", Format(Tfak[8],maska2), "font2", color2, 900 + x, 160 + y, 1, 0);
            DrawStringPanel("PRO00FAK", Format(TfakW[6],maska2), "font2", color2, 1020 + x, 110 + y, 1, 0);
            DrawStringPanel("PRO00FAK", Format(TfakW[7],maska2), "font2", color2, 1020 + x, 135 + y, 1, 0);
            DrawStringPanel("PRO00FAK", Format(TfakW[8],maska2), "font2", color2, 1020 + x, 160 + y, 1, 0);

        }
    }
}

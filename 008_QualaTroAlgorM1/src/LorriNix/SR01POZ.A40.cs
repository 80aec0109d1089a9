/*
 * Draws a fixed summary grid of quantities and amounts: headers at y=160, row labels at x=10, then
 * columns from Tpoz, Tdow (twice), Tfak and TfakW on rows 180 to 225, 15 pixels apart.
 */
using System.Drawing.Printing;

namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01POZ : AlgorBase
    {
        public void A40()
        {
            // RefreshPcBox is called before any text is drawn.
            RefreshPcBox();
            DrawString("Wartość pozycji:", "font", color0, 100, 160);
            DrawString("Wartość przed rabatem:", "font", color0, 250, 160);
            DrawString("Wartość po rabacie:", "font", color0, 470, 160);
            DrawString("Wartość faktury:", "font", color0, 690, 160);
            DrawString("Wartość faktury $$:", "font", color0, 990, 160, 1);

            DrawString("Ilość:", "font", color0, 10, 180);
            DrawString("Netto:", "font", color0, 10, 195);
            DrawString("Vat:", "font", color0, 10, 210);
            DrawString("Brutto:", "font", color0, 10, 225);


            // Quantity rows use maska1 and amount rows maska2; each quantity sits 16 pixels right
            // of the amounts below it (200 vs 184).
            DrawString(Format(Tpoz[2], maska1), "font", color, 200, 180, 1);
            DrawString(Format(Tpoz[6], maska2), "font", color, 184, 195, 1);
            DrawString(Format(Tpoz[7], maska2), "font", color, 184, 210, 1);
            DrawString(Format(Tpoz[8], maska2), "font", color, 184, 225, 1);


            // Before the discount, amounts come from Tdow[3] to Tdow[5].
            DrawString(Format(Tdow[2], maska1), "font", color, 400, 180, 1);
            DrawString(Format(Tdow[3], maska2), "font", color, 384, 195, 1);
            DrawString(Format(Tdow[4], maska2), "font", color, 384, 210, 1);
            DrawString(Format(Tdow[5], maska2), "font", color, 384, 225, 1);



            // Both Tdow columns show Tdow[2] as quantity; after the discount, amounts come from
            // Tdow[6] to Tdow[8].
            DrawString(Format(Tdow[2], maska1), "font", color, 600, 180, 1);
            DrawString(Format(Tdow[6], maska2), "font", color, 584, 195, 1);
            DrawString(Format(Tdow[7], maska2), "font", color, 584, 210, 1);
            DrawString(Format(Tdow[8], maska2), "font", color, 584, 225, 1);


            DrawString(Format(Tfak[2], maska1), "font", color, 810, 180, 1);
            DrawString(Format(Tfak[6], maska2), "font", color, 794, 195, 1);
            DrawString(Format(Tfak[7], maska2), "font", color, 794, 210, 1);
            DrawString(Format(Tfak[8], maska2), "font", color, 794, 225, 1);

            // TfakW has no quantity row; its values share x=990 and the trailing 1 with their
            // header.
            DrawString(Format(TfakW[6], maska2), "font", color, 990, 195, 1);
            DrawString(Format(TfakW[7], maska2), "font", color, 990, 210, 1);
            DrawString(Format(TfakW[8], maska2), "font", color, 990, 225, 1);
        }
    }
}

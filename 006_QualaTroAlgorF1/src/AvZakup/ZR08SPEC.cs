/*
 * Prints a totals table header, with Netto, VAT and Brutto row labels down the left and column
 * titles across the top.
 */
using System.Drawing.Printing;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.AvZakup
{
    public class ZR08SPEC : AlgorBase 
    {
        public void A00(){
            font = Tabl("Verdana", 10, 0);
            color = "0;0;0";
            colorR = "125;0;0";
            maska = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";

            DrawString("Netto ", "font", color, 5, 20);
            DrawString("VAT   ", "font", color, 5, 40);
            DrawString("Brutto", "font", color, 5, 60);

            // Column titles sit 130 apart at x 100, 230 and 360, above the first row label at y
            // 20.
            DrawString("Pozycja", "font", color, 100, 5);
            DrawString("Faktura", "font", color, 230, 5);
            DrawString("Suma zaznaczone", "font", color, 360, 5);

        }
    }
}

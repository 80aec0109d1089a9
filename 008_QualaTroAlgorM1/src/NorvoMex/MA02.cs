/*
 * Prints a legend of the tokens that can appear in a printed document-number format, one per line,
 * in 10-point Courier New, using the font1 and color fields it inherits.
 */
using System.Drawing.Printing;


namespace QualaTro.Algor.M1.NorvoMex
{
    public class MA02 : AlgorBase
    {
        //Rozkaz drukowania A00
        public void A00()
        {
            font1 = Tabl("Courier New", 10, 0);

            color = "0;0;0";

            // All legend lines share x 700 and move down 15 units each, starting from y 10, so the
            // eighth entry lands at y 115.
            DrawString("Format drukowania numeru:", "font1", color, 700, 10);
            DrawString("- VELSAVIK - Typ dowodu", "font1", color, 700, 25);
            DrawString("- MAG - Magazyn", "font1", color, 700, 40);
            DrawString("- RRRR - rok 4 cyfrowy", "font1", color, 700, 55);
            DrawString("- RR - rok 2 cyfrowy", "font1", color, 700, 70);
            DrawString("- MM - miesiąc", "font1", color, 700, 85);
            DrawString("- MI - miesiąc w postaci rzymskiej", "font1", color, 700, 100);
            DrawString("- N - numer dokumentu", "font1", color, 700, 115);
        }
    }
}

/*
 * Draws a fixed legend of the tokens accepted in a document number print format, as eight text
 * lines in one column. The font and colour are set first, then every line is drawn at x = 700. The
 * y coordinate starts at 10 and grows by 15 per line, so the last line lands at 115.
 */
using System.Windows.Forms;
using System.Data.SqlClient;


namespace QualaTro.Algor.M1.AvZamowienia
{
    public class OA01 : AlgorBase
    {

        public void A00()
        {
            // The font is kept in the font1 field, but the DrawString calls below pass the name
            // "font1" as a string.
            this.font1 = this.Tabl("Courier New", 10, 0);
            this.color = (object)"0;0;0";
            // Each later line adds 15 to y (10, 25, 40, …), so adding a token means adding a line
            // at 130.
            this.DrawString("Format drukowania numeru:", "font1", color, 700, 10);                                                                //RYSUJE
            this.DrawString("- VELSAVIK - Typ dowodu", "font1", color, 700, 25);                                                                       //RYSUJE
            this.DrawString("- MAG - Magazyn", "font1", color, 700, 40);                                                                          //RYSUJE
            this.DrawString("- RRRR - rok 4 cyfrowy", "font1", color, 700, 55);                                                                   //RYSUJE
            this.DrawString("- RR - rok 2 cyfrowy", "font1", color, 700, 70);                                                                     //RYSUJE
            this.DrawString("- MM - miesiąc", "font1", color, 700, 85);                                                                           //RYSUJE
            this.DrawString("- MI - miesiąc w postaci rzymskiej", "font1", color, 700, 100);                                                      //RYSUJE
            this.DrawString("- N - numer dokumentu", "font1", color, 700, 115);                                                                   //RYSUJE
        }

    }
}

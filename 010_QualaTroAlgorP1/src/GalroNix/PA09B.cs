/*
 * Draws a static board for handling PIT 11 declarations, with nine numbered step labels separated
 * by horizontal rules. A00 first registers the declaration table name, then fills the font and
 * colour fields, and only then draws lines and text. The DrawString calls name their fonts with
 * the strings "font" and "font1", which match the field names set here.
 */
namespace QualaTro.Algor.P1.GalroNix
{
    /// <summary>
    /// Akcja:  PA09B
    /// Nazwa:  Plansza kroków obsługi deklaracji PIT 11
    /// Opis:   Rysuje linie oddzielające oraz opisy kolejnych kroków: certyfikat, lista osób, walidacja,
    ///         zapis do xml, podpis, wysyłka na serwer testowy i produkcyjny oraz pobranie protokołu odbioru.
    /// </summary>
    public class PA09B : AlgorBase
    {
        public void A00()
        {
            // Registers the table name under the variable "TabelaDeklaracji".
            DodajZmienna("TabelaDeklaracji", "pl_pit11_2013");
            // Each font array holds a typeface name, a point size and a third value, 0 here and 1
            // for the title font.
            font = Tabl(new object[] { "Verdana", 9, 0 });
            font1 = Tabl(new object[] { "Tahoma", 14, 1 });
            // Colours are strings of three semicolon-separated numbers.
            color = "0;0;0";
            color1 = "0;32;128";
            color2 = "78;65;135";

            // All rules span x 10 to 550. Each label sits 15 units above its rule, for example
            // label 1 at y 60 over the rule at 75. Wider gaps of 50 split the steps into groups.
            DrawLine(color, 1, 10, 75, 550, 75);
            DrawLine(color, 1, 10, 125, 550, 125);
            DrawLine(color, 1, 10, 155, 550, 155);
            DrawLine(color, 1, 10, 185, 550, 185);
            DrawLine(color, 1, 10, 215, 550, 215);
            DrawLine(color, 1, 10, 265, 550, 265);
            DrawLine(color, 1, 10, 295, 550, 295);
            DrawLine(color, 1, 10, 345, 550, 345);
            DrawLine(color, 1, 10, 375, 550, 375);

            DrawString("PIT 11 Rok: 2011,2012", "font1", color2, 445, 20);
            DrawString("1. Pokaż certyfikat.", "font", color, 10, 60);
            DrawString("2. Utwórz listę osób do rozliczenia deklaracji PIT 11.", "font", color, 10, 110);
            DrawString("3. Waliduj deklarację PIT 11.", "font", color, 10, 140);
            DrawString("4. Zapisz deklarację  PIT 11 do xml.", "font", color, 10, 170);
            DrawString("5. Podpisanie deklaracji PIT 11.", "font", color, 10, 200);
            // Steps 6 and 7 use color1, which sets the test-server steps apart from the production
            // steps 8 and 9.
            DrawString("6. Wysłanie deklaracji PIT 11 na serwer testowy.", "font", color1, 10, 250);
            DrawString("7. Pobranie urzędowego protokołu odbioru dla PIT 11 z serwera testowego.", "font", color1, 10, 280);
            DrawString("8. Wysłanie deklaracji PIT 11 na serwer produkcyjny.", "font", color, 10, 330);
            DrawString("9. Pobranie urzędowego protokołu odbioru dla PIT 11 z serwera produkcyjnego.", "font", color, 10, 360);
        }

        /// <summary>
        /// Konstruktor obiektu PA09B.
        /// </summary>
        public PA09B()
        {
        }
    }
}

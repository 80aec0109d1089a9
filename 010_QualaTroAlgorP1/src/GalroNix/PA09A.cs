/*
 * Registers the declaration table name as a variable, sets up two fonts and three colour strings,
 * then draws a report page of nine horizontal rules from x 10 to 550, a title and nine numbered
 * step labels.
 */
namespace QualaTro.Algor.P1.GalroNix
{
    public class PA09A : AlgorBase
    {
        #region Glowna procedura
        public void A00()
        {
            DodajZmienna("TabelaDeklaracji", "pl_pit11_2010");

            // The DrawString calls below pass the names "font" and "font1" as strings.
            font = Tabl("Verdana", 9, 0);
            font1 = Tabl("Tahoma", 14, 1);
            color = "0;0;0";
            color1 = "0;32;128";
            color2 = "78;65;135";

            #region Naglowek raportu
            // Each rule sits 15 units below its label (label at y 60, rule at y 75), and the
            // 50-unit gaps before steps 2, 6 and 8 set those groups apart.
            DrawLine(color, 1, 10, 75, 550, 75);
            DrawLine(color, 1, 10, 125, 550, 125);
            DrawLine(color, 1, 10, 155, 550, 155);
            DrawLine(color, 1, 10, 185, 550, 185);
            DrawLine(color, 1, 10, 215, 550, 215);
            DrawLine(color, 1, 10, 265, 550, 265);
            DrawLine(color, 1, 10, 295, 550, 295);
            DrawLine(color, 1, 10, 345, 550, 345);
            DrawLine(color, 1, 10, 375, 550, 375);
            
            DrawString("PIT 11 Rok 2010", "font1", color2, 445, 20);

            DrawString("1. Pokaż certyfikat.", "font", color, 10, 60);
            DrawString("2. Utwórz listę osób do rozliczenia deklaracji PIT 11.", "font", color, 10, 110);
            DrawString("3. Waliduj deklarację PIT 11.", "font", color, 10, 140);
            DrawString("4. Zapisz deklarację  PIT 11 do xml.", "font", color, 10, 170);
            DrawString("5. Podpisanie deklaracji PIT 11.", "font", color, 10, 200);
            // Only steps 6 and 7, the test-server pair, are drawn in color1.
            DrawString("6. Wysłanie deklaracji PIT 11 na serwer testowy.", "font", color1, 10, 250);
            DrawString("7. Pobranie urzędowego protokołu odbioru dla PIT 11 z serwera testowego.", "font", color1, 10, 280);
            DrawString("8. Wysłanie deklaracji PIT 11 na serwer produkcyjny.", "font", color, 10, 330);
            DrawString("9. Pobranie urzędowego protokołu odbioru dla PIT 11 z serwera produkcyjnego.", "font", color, 10, 360);
            #endregion
        }
        #endregion
    }
}

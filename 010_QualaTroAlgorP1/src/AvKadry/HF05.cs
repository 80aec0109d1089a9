/*
 * Draws a static Polish screen about carrying yearly tables over from the selected calendar year
 * to the next, with a title, four numbered options, their explanations and a warning. A00 sets the
 * inherited font and colour fields before any drawing call uses them.
 */
using System.Data.SqlClient;

namespace QualaTro.Algor.P1.AvKadry
{
    public class HF05: AlgorBase
    {
        public void A00()
        {
            font = Tabl("Verdana", 9, 0);
            font1 = Tabl("Tahoma", 16, 1);
            color = "0;0;0";
            color1 = "78;65;135";
            color3 = "220;0;0";
            DrawString("Przepisywanie tabel rocznych", "font1", color1, 320, 30);
            // Each rule sits 15 units below the option above it; option 1 at y 110 gets a rule at
            // 125.
            DrawLine(color, 1, 10, 125, 430, 125);
            DrawLine(color, 1, 10, 185, 430, 185);
            DrawLine(color, 1, 10, 215, 430, 215);
            DrawLine(color, 1, 10, 275, 430, 275);
            DrawString("1.   Przepisz wszystkie roczne struktury.", "font", color, 10, 110);
            DrawString("2.   Przepisz Kalendarz zmianowy.", "font", color, 10, 170);
            DrawString("3.   Przepisz Kody pracy w tygodniu.", "font", color, 10, 200);
            DrawString("4.   Wykonaj Bilans otwarcia urlopów.", "font", color, 10, 260);

            // Option 1 is described as running options 2 and 3.
            DrawString("1 - Funkcja wykonuje punkty 2,3. ", "font", color, 10, 340);  
            DrawString("2 - Funkcja przepisuje na kolejny rok kalendarzowy analityki wraz z subanalitykami oraz cały plan kont.", "font", color, 10, 380);  
            DrawString("3 - Funkcja przepisuje na kolejny rok kalendarzowy tabelę analityk kontahentów, pracowników, zleceniobiorców.", "font", color, 10, 400);  
            DrawString("4 - Funkcja wykonuje na kolejny rok kalendarzowy  Bilans otwarcia urlopów w kartotece urlopowej.", "font", color, 10, 420);  

            // Uses color3 so the source-to-target year warning stands out.
            DrawString("Uwaga - Przepisanie następuje z aktualnie wybranego roku kalendarzowego na kolejny rok kalendarzowy.", "font", color3, 10, 500);  
        }
    }
}

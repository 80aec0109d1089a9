/*
 * Paints a static keyboard-shortcut help panel for editing records in a grid-based specification
 * screen. Each action's description is drawn in one column and its key name in a second column at
 * the same vertical position. All text is black, and nothing is read; only the font, color and x
 * fields set here are used.
 */
using VB = Microsoft.VisualBasic;
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.A1.Administracja
{
public class STDHELP : AlgorBase
{
    public void A00()
    {


        // The two font values differ only in the last argument: 0 for descriptions and 1 for key
        // names. x places the description column at 135, to the right of the key column at 20.
        font = Tabl("Verdana", 11, 0);
        font1 = Tabl("Verdana", 11, 1);
        color = "0;0;0";
        x = 135;




        // Descriptions step down 20 units per row from y=40, except after y=200, where the next
        // row sits at 230. Each key label below must use the same y as its description to line up.
        DrawString("-  wejście w edycję rekordu/pola", "font", color, x, 40);
        DrawString("-  przepisanie wybranego rekordu ze specyfikacji (ze słowników)", "font", color, x, 60);
        DrawString("-  rozwinięcie pola słownikowego (np kalendarza, comba)", "font", color, x, 80);
        DrawString("-  przejście do pól na makiecie ", "font", color, x, 100);
        DrawString("-  usunięcie rekordu ", "font", color, x, 120);
        DrawString("-  okno selekcji ", "font", color, x, 140);
        DrawString("-  anulowanie wprowadzonych zmian ", "font", color, x, 160);
        DrawString("-  przepisanie do aktualnego pola wartości z poprzednio edytowanego rekordu ", "font", color, x, 180);

        DrawString("-  zapis wprowadzonych zmian", "font", color, x, 200);
        DrawString("-  dodanie nowego rekordu", "font", color, x, 230);
        DrawString("-  przejście do kolejnego pola na wybranym rekordzie ", "font", color, x, 250);
        DrawString("-  zamknięcie specyfikacji ", "font", color, x, 270);
        DrawString("-  przejście do pierwszego rekordu w gridzie", "font", color, x, 290);
        DrawString("-  przejście do ostatniego rekordu w gridzie", "font", color, x, 310);
        DrawString("-  poruszanie się po gridzie", "font", color, x, 330);
        DrawString("-  zamknięcie komunikatu", "font", color, x, 350);
        // Key names go at x=20 in the font1 style, and their y values mirror the description rows
        // above; for example, F12 at 200 pairs with saving changes.
        DrawString("F2	", "font1", color, 20, 40);
        DrawString("F3", "font1", color, 20, 60);
        DrawString("F4", "font1", color, 20, 80);
        DrawString("F5", "font1", color, 20, 100);
        DrawString("F8", "font1", color, 20, 120);
        DrawString("F9", "font1", color, 20, 140);
        DrawString("F10", "font1", color, 20, 160);
        DrawString("F11", "font1", color, 20, 180);
        DrawString("F12", "font1", color, 20, 200);
        DrawString("+      Enter", "font1", color, 20, 230);
        // "lub" ("or") is drawn between two key names on the same row, at x=35 here and x=70 on
        // the next row, so each of these rows shows two alternative keys.
        DrawString("lub", "font", color, 35, 230);
        DrawString("Enter      Tab", "font1", color, 20, 250);
        DrawString("lub", "font", color, 70, 250);
        DrawString("Esc", "font1", color, 20, 270);
        DrawString("Page Up", "font1", color, 20, 290);
        DrawString("Page Down", "font1", color, 20, 310);
        DrawString("Kursory", "font1", color, 20, 330);
        // Spacja at y=350 is the last row and pairs with closing the message.
        DrawString("Spacja", "font1", color, 20, 350);






    }
}
}

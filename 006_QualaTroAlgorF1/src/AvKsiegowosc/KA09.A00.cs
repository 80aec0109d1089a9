/*
 * Draws a help panel in Polish listing four numbered steps for a monthly declaration: add a new
 * one, run 'Oblicz' to compute values, fill the rest by hand in the specification, then print it
 * to screen.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;
using System.Windows;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KA09 : AlgorBase
    {
        public void A00()
        {
            font = Tabl("Tahoma", 16, 1);
            font1 = Tabl("Tahoma", 10, 1);
            color = "78;65;135";
            color1 = "0;0;0";

            //format rysowania , treść , styl , kolor , x , y)

            DrawString("1. W celu wygenarowania deklaracji na nowy miesiąc należy wykonać funkcję 'Dodaj nową',", "font1", color1, 20, 50);
            // Continues step 1 on its own row, indented to x 40 under the step text, while rows
            // advance by 25 from y 50.
            DrawString("a następnie podać kolejno wartości, które program będzie wymagał.", "font1", color1, 40, 75);
            DrawString("2. W celu wypełnienia wartości w deklaracji należy wykonać funkcje 'Oblicz'.", "font1", color1, 20, 100);
            DrawString("3. Pozostałe wartości, które nie są uzupełniane z automatu należy wypełnić ręcznie wchodząć w 'Specyfikacje deklaracji'.", "font1", color1, 20, 125);
            DrawString("4. Dla sprawdzenia deklaracji można ją wydrukować na ekran poprzez naciśnięcie przycisku 'Drukuj deklaracje'.", "font1", color1, 20, 150);
        }
	}
}

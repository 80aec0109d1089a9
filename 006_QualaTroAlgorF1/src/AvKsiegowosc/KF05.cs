/*
 * Draws a static screen describing the operations that carry yearly accounting tables over to the
 * next fiscal year. A00 first assigns the font and color fields, then draws the title, a numbered
 * list of six operations separated by horizontal rules, a note for each item, and a closing
 * warning. The Polish labels are drawn only; nothing here runs a copy.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KF05 : AlgorBase
    {
        /// <summary>
        /// Takes no input and returns nothing; all output goes through the inherited drawing calls.
        /// </summary>
        public void A00()
        {
            // Fonts must be set before the DrawString calls below, which name them by the strings
            // "font" and "font1" rather than passing these fields.
            this.font = this.Tabl("Verdana", 9, 0);
            this.font1 = this.Tabl("Tahoma", 16, 1);
            // Colors are semicolon-separated three-part strings; color2 is used only for the
            // closing warning.
            this.color = "0;0;0";
            this.color1 = "78;65;135";
            this.color2 = "220;0;0";

            this.DrawString("Przepisanie tabel rocznych", "font1", this.color1, 320, 30);
            // Rules run from x 10 to 430, and each menu label sits 15 units above its rule, e.g.
            // item 2 at y 160 over the rule at 175.
            this.DrawLine(this.color, 1, 10, 125, 430, 125);
            this.DrawLine(this.color, 1, 10, 175, 430, 175);
            this.DrawLine(this.color, 1, 10, 205, 430, 205);
            this.DrawLine(this.color, 1, 10, 235, 430, 235);
            this.DrawLine(this.color, 1, 10, 265, 430, 265);
            this.DrawLine(this.color, 1, 10, 295, 430, 295);
            this.DrawString("1.   Przepisz wszystkie roczne struktury.", "font", this.color, 10, 110);
            this.DrawString("2.   Przepisz plan kont z subanalitykami.", "font", this.color, 10, 160);
            this.DrawString("3.   Przepisz analityki kontrahentów/pracowników.", "font", this.color, 10, 190);
            this.DrawString("4.   Przepisz symbole dowodów.", "font", this.color, 10, 220);
            this.DrawString("5.   Przepisz analityki kosztowe zespołu kont 5.", "font", this.color, 10, 250);
            this.DrawString("6.   Przepisz tabelę Zamknięcie roku.", "font", this.color, 10, 280);
            // Notes start at y 390, then items 2 to 6 follow in 20-unit steps from 430 to 510.
            this.DrawString("1 - Funkcja wykonuje punkty 2,3,4. ", "font", this.color, 10, 390);
            this.DrawString("2 - Funkcja przepisuje na kolejny rok obrotowy analityki wraz z subanalitykami oraz cały plan kont.", "font", this.color, 10, 430);
            this.DrawString("3 - Funkcja przepisuje na kolejny rok obrotowy tabelę analityk kontahentów, pracowników, zleceniobiorców.", "font", this.color, 10, 450);
            this.DrawString("4 - Funkcja przepisuje na kolejny rok obrotowy tabelę symboli dowodów.", "font", this.color, 10, 470);
            this.DrawString("5 - Funkcja przepisuje analityki kosztowe zaspołu kont 5.", "font", this.color, 10, 490);
            this.DrawString("6 - Funkcja przepisuje tabelę Zamknięcie roku.", "font", this.color, 10, 510);
            // The warning says copying goes from the currently selected fiscal year to the
            // following one.
            this.DrawString("Uwaga - Przepisanie następuje z aktualnie wybranego roku obrotowego na kolejny rok obrotowy.", "font", this.color2, 10, 550);
        }
    }
}

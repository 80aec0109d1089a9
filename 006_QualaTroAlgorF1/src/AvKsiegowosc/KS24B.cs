/*
 * Lays out a static instruction screen for a PIT 8C declaration workflow. It registers one
 * variable, sets the fonts and colors, draws horizontal separators, then prints a title and nine
 * numbered step labels at fixed coordinates.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KS24B : AlgorBase
    {
        public void A00()
        {
            // Registers the variable TabelaDeklaracji with the value pl_deklaracja before anything
            // is drawn.
            base.DodajZmienna("TabelaDeklaracji", "pl_deklaracja");
            base.font = base.Tabl(new object[] { "Verdana", 9, 0 });
            base.font1 = base.Tabl(new object[] { "Tahoma", 14, 1 });
            // Colors are semicolon-separated strings: color for lines and most labels, color1 for
            // the test-server steps, color2 for the title.
            base.color = "0;0;0";
            base.color1 = "0;32;128";
            base.color2 = "78;65;135";
            // Each separator runs from x 10 to 550 at a fixed y. For example, 0x4b is y 75, which
            // sits between the labels at y 60 and 110.
            this.DrawLine(this.color, 1, 10, 0x4b, 550, 0x4b);
            this.DrawLine(this.color, 1, 10, 0x7d, 550, 0x7d);
            this.DrawLine(this.color, 1, 10, 0x9b, 550, 0x9b);
            this.DrawLine(this.color, 1, 10, 0xb9, 550, 0xb9);
            this.DrawLine(this.color, 1, 10, 0xd7, 550, 0xd7);
            this.DrawLine(this.color, 1, 10, 0x109, 550, 0x109);
            this.DrawLine(this.color, 1, 10, 0x127, 550, 0x127);
            this.DrawLine(this.color, 1, 10, 0x159, 550, 0x159);
            this.DrawLine(this.color, 1, 10, 0x177, 550, 0x177);
            // Labels pick their font by the field's name as a string, not by its value.
            this.DrawString("PIT 8C", "font1", this.color2, 0x1c2, 20);
            this.DrawString("1. Pokaż certyfikat.", "font", this.color, 10, 60);
            this.DrawString("2. Utwórz listę osób do rozliczenia deklaracji PIT 8C.", "font", this.color, 10, 110);
            this.DrawString("3. Waliduj deklarację PIT 8C.", "font", this.color, 10, 140);
            this.DrawString("4. Zapisz deklarację  PIT 8C do xml.", "font", this.color, 10, 170);
            this.DrawString("5. Podpisanie deklaracji PIT 8C.", "font", this.color, 10, 200);
            this.DrawString("6. Wysłanie deklaracji PIT 8C na serwer testowy.", "font", this.color1, 10, 250);
            this.DrawString("7. Pobranie urzędowego protokołu odbioru dla PIT 8C z serwera testowego.", "font", this.color1, 10, 280);
            this.DrawString("8. Wysłanie deklaracji PIT 8c na serwer produkcyjny.", "font", this.color, 10, 330);
            this.DrawString("9. Pobranie urzędowego protokołu odbioru dla PIT 8C z serwera produkcyjnego.", "font", this.color, 10, 360);
        }
    }
}

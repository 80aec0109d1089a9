/*
 * Draws a fixed PIT 8C step screen. A00 first registers one variable and sets fonts and colours in
 * fields, then draws nine horizontal rules from x 10 to 550, a title and nine numbered step
 * labels.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    using System.Windows.Forms;
        public class KS24A : AlgorBase
        {
            public void A00()
            {
			 	this.DodajZmienna("TabelaDeklaracji", "pl_deklaracja");
                // Labels pick these fonts by the strings "font" and "font1", so these field names
                // must match those strings.
                this.font = this.Tabl(new object[] { "Verdana", 9, 0 });
                this.font1 = this.Tabl(new object[] { "Tahoma", 14, 1 });
                this.color = "0;0;0";
                this.color1 = "0;32;128";
                this.color2 = "78;65;135";
                // Each rule sits 15 below a label's y, e.g. 0x4b = 75 under step 1 at y 60, so
                // moving a label means moving its rule too.
                this.DrawLine(this.color, 1, 10, 0x4b, 550, 0x4b);
                this.DrawLine(this.color, 1, 10, 0x7d, 550, 0x7d);
                this.DrawLine(this.color, 1, 10, 0x9b, 550, 0x9b);
                this.DrawLine(this.color, 1, 10, 0xb9, 550, 0xb9);
                this.DrawLine(this.color, 1, 10, 0xd7, 550, 0xd7);
                this.DrawLine(this.color, 1, 10, 0x109, 550, 0x109);
                this.DrawLine(this.color, 1, 10, 0x127, 550, 0x127);
                this.DrawLine(this.color, 1, 10, 0x159, 550, 0x159);
                this.DrawLine(this.color, 1, 10, 0x177, 550, 0x177);
                this.DrawString("PIT 8C", "font1", this.color2, 450, 20);
                this.DrawString("1. Pokaż certyfikat.", "font", this.color, 10, 60);
                this.DrawString("2. Utwórz listę osób do rozliczenia deklaracji PIT 8C.", "font", this.color, 10, 110);
                this.DrawString("3. Waliduj deklarację PIT 8C.", "font", this.color, 10, 140);
                this.DrawString("4. Zapisz deklarację  PIT 8C do xml.", "font", this.color, 10, 170);
                this.DrawString("5. Podpisanie deklaracji PIT 8C.", "font", this.color, 10, 200);
                // Steps 6 and 7 use color1, which sets them apart from steps 8 and 9, drawn in
                // color.
                this.DrawString("6. Wysłanie deklaracji PIT 8C na serwer testowy.", "font", this.color1, 10, 250);
                this.DrawString("7. Pobranie urzędowego protokołu odbioru dla PIT 8C z serwera testowego.", "font", this.color1, 10, 280);
                this.DrawString("8. Wysłanie deklaracji PIT 8c na serwer produkcyjny.", "font", this.color, 10, 330);
                this.DrawString("9. Pobranie urzędowego protokołu odbioru dla PIT 8C z serwera produkcyjnego.", "font", this.color, 10, 360);
            }
	}
}

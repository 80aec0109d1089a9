/*
 * Configures a grid and a drawn header. Twenty placeholder columns are hidden, then columns named
 * by a pl_skladniki query are shown with their captions. Fonts and colors are set, labels and a
 * line are drawn, and A03 runs last.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix {
	public partial class PN04S : AlgorBase {
		public void A00() {
			// Only columns whose codes the query below returns are shown again; the rest stay
			// hidden.
			HideColumn("dodat1", true);
			HideColumn("dodat2", true);
			HideColumn("dodat3", true);
			HideColumn("dodat4", true);
			HideColumn("dodat5", true);
			HideColumn("dodat6", true);
			HideColumn("dodat7", true);
			HideColumn("dodat8", true);
			HideColumn("dodat9", true);
			HideColumn("dodat10", true);
			HideColumn("potr1", true);
			HideColumn("potr2", true);
			HideColumn("potr3", true);
			HideColumn("potr4", true);
			HideColumn("potr5", true);
			HideColumn("potr6", true);
			HideColumn("potr7", true);
			HideColumn("potr8", true);
			HideColumn("potr9", true);
			HideColumn("potr10", true);

			// 'w_brutto' is left out even when its rodzaj_um is 'B'.
			SqlSetCommand("SELECT kodskl, nazskl FROM pl_skladniki WHERE rodzaj_um='B' AND kodskl<>'w_brutto'", 0);
			// Handle 1 must match the handle SqlRead uses below.
			SqlOpenQuery(1, (string)null);
			dynamic row;
			while (SqlRead(1, out row)) {
				// kodskl names the column and nazskl becomes its caption.
				HideColumn(row[0], false);
				TextColumn(row[0], row[1]);
			}
			this.font1 = Tabl("Courier New", 10, 0);
			this.font2 = Tabl("Courier New", 10, 1);
			this.color = "0;0;0";
			this.color1 = "0;0;50";
			this.color2 = "255;0;0";
			// Left labels are stacked 20 units apart, from y=80 to y=140.
			DrawString("Brutto:    ", "font1", color, 10, 80);
			DrawString("Potrącenia:", "font1", color, 10, 100);
			DrawString("ROR:       ", "font1", color, 10, 120);
			DrawString("Kasa:      ", "font1", color, 10, 140);
			// The line sits at y=75, just above the first label row.
			DrawLine(color, 1, 10, 75, 940, 75);
			// The right block has two rows, y=80 and y=95, so each label repeats once per row.
			DrawString("Pracownik:", "font2", color1, 300, 80, 1);
			DrawString("Firma:", "font2", color1, 300, 95, 1);
			DrawString("Emerytalne:", "font1", color, 400, 80, 1);
			DrawString("Emerytalne:", "font1", color, 400, 95, 1);
			DrawString("Rentowe:", "font1", color, 550, 80, 1);
			DrawString("Rentowe:", "font1", color, 550, 95, 1);
			DrawString("Chorobowe:", "font1", color, 700, 80, 1);
			DrawString("Wypadkowe:", "font1", color, 700, 95, 1);
			DrawString("Zdrowotne:", "font1", color, 850, 80, 1);
			DrawString("FP:", "font1", color, 775, 95, 1);
			DrawString("FGŚP:", "font1", color, 855, 95, 1);
			DrawString("Kod ubezp.:", "font2", color1, 300, 115, 1);
			// A03 runs only after the grid and drawing setup are finished.
			A03();
		}
	}
}

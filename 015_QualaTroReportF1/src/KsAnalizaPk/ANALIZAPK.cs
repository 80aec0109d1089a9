/*
 * Draws a page header with TFirma entries, the title "Analiza Kosztów", the nazwa_rm1 and
 * nazwa_rm2 values and a page-number field, then calls LineMove(1, 25).
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsAnalizaPk
{
	public partial class ANALIZAPK : ReportBase
	{
		public void A57()
		{
			// Only TFirma indices 0 to 3 and 6 are read, so TFirma must hold at least seven
			// entries.
			this.Draw("STR", this.TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 6, 0);
			this.Draw("STR", this.TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 10, 0);
			this.Draw("STR", this.TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
			this.Draw("STR", this.TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
			this.Draw("STR", this.TFirma[6], "Verdana", 10, 1, 0, 0, 0, 230, 6, 0);
			this.Draw("STR", "Analiza Kosztów", "Verdana", 13, 1, 0, 0, 0, 110, 14, 0);
			this.Draw("STR", this.nazwa_rm1, "Verdana", 10, 1, 0, 0, 0, 107, 21, 0);
			this.Draw("STR", this.nazwa_rm2, "Verdana", 10, 1, 0, 0, 0, 99, 21, 0);
			this.Draw("NRS", "Strona + | Strona +/ *", "Verdana", 11, 1, 0, 0, 0, 230, 15, 0);
			this.LineMove(1, 25);
		}
	}
}

/*
 * Reads an id from panel SR11P and falls back to 0 when it is empty. It runs one query on
 * mg.faktura_sumy for that id and splits the six returned sums between Tfak and TfakW. It then
 * draws all six on panel SR01P with the maska2 mask, Tfak at x 900 and TfakW at x 1020, each at
 * rows 110, 135 and 160.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LorriNix {
	public class SR01P : AlgorBase {
		public void A00() {
		}
		public void A41() {
			// *[SR01P]
			this.font2 = this.Tabl("Verdana", 9, 0);
			this.color2 = "0;0;0";
			this.maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";
			// Both tables are built with nine entries, so that slots 6 to 8 filled below exist.
			this.Tfak = this.Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
			this.TfakW = this.Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
			this.Tid = this.ReadFieldPanel("SR11P", "id");
			// An empty id becomes 0, so the query still gets a parameter value.
			if (this.IsEmpty(this.Tid[0])) {
				this.Tid = this.Tabl(0);
			}
			// Columns x[1] to x[6] of the function's result come back as indices 0 to 5 of the
			// read row.
			this.SqlSetCommand(" select x[1], x[2], x[3], x[4], x[5], x[6] from ( select mg.faktura_sumy(:id_sprz) as x ) x  ", 0);
			this.SqlAddParameter("id_sprz", this.Tid[0]);
			this.SqlOpenQuery(0, null);
			this.TFakturaSumy = this.ReadSelect(0); //faktura_sumy
			// The first three sums go to Tfak and the last three to TfakW, both in slots 6 to 8,
			// so the drawing calls use the same indices for both columns.
			this.Tfak[6] = this.TFakturaSumy[0];
			this.Tfak[7] = this.TFakturaSumy[1];
			this.Tfak[8] = this.TFakturaSumy[2];
			this.TfakW[6] = this.TFakturaSumy[3];
			this.TfakW[7] = this.TFakturaSumy[4];
			this.TfakW[8] = this.TFakturaSumy[5];
			// Koszt transportu [769,8] 
			this.DrawStringPanel("SR01P", this.Format(this.Tfak[6], this.maska2), "font2", this.color2, 900, 110, 1, 0);
			// Koszt towarów [769,9] 
			this.DrawStringPanel("SR01P", this.Format(this.Tfak[7], this.maska2), "font2", this.color2, 900, 135, 1, 0);
			// Wartość faktury [769,10] 
			this.DrawStringPanel("SR01P", this.Format(this.Tfak[8], this.maska2), "font2", this.color2, 900, 160, 1, 0);
			// Koszt transportu [769,8] 
			this.DrawStringPanel("SR01P", this.Format(this.TfakW[6], this.maska2), "font2", this.color2, 1020, 110, 1, 0);
			// Koszt towarów [769,9] 
			this.DrawStringPanel("SR01P", this.Format(this.TfakW[7], this.maska2), "font2", this.color2, 1020, 135, 1, 0);
			// Wartość faktury [769,10] 
			this.DrawStringPanel("SR01P", this.Format(this.TfakW[8], this.maska2), "font2", this.color2, 1020, 160, 1, 0);
		}
	}
}

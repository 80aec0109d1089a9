/*
 * Fetches six totals from mg.faktura_sumy for the sale id in TF[0] and copies them into slots 6 to
 * 8 of Tfak and TfakW.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix
{
	public partial class SR01POZ : AlgorBase
	{
		public void A41()
		{
			// Null or missing array elements become 0, and x[1] to x[6] arrive as positions 0 to
			// 5.
			base.SqlSetCommand(" select coalesce(x[1],0), coalesce(x[2],0), coalesce(x[3],0), coalesce(x[4],0), coalesce(x[5],0), coalesce(x[6],0) from ( select mg.faktura_sumy(:id_sprz) as x ) x  ", 0);
			this.SqlAddParameter("id_sprz", this.TF[0]);
			base.SqlOpenQuery(0, null);
			base.TFakturaSumy = (object[])base.ReadSelect(0);
			base.Tfak[6] = this.TFakturaSumy[0];
			base.Tfak[7] = this.TFakturaSumy[1];
			base.Tfak[8] = this.TFakturaSumy[2];
			// Totals 3 to 5 go to TfakW instead.
			base.TfakW[6] = this.TFakturaSumy[3];
			base.TfakW[7] = this.TFakturaSumy[4];
			base.TfakW[8] = this.TFakturaSumy[5];
		}
	}
}

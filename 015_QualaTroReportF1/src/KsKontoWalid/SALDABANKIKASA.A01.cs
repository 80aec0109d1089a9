/*
 * Prints one result row from t. It first starts a new page if A02 has set ns. Rows with a
 * non-empty ninth value t[8] use the red p04 style; all others use the black p03 style.
 */
namespace QualaTro.Report.F1.KsKontoWalid
{
	using QualaTro.Algor;
	using System.Windows.Forms;

	public partial class SALDABANKIKASA
	{
		public void A01()
		{
            if (this.ns) { NowaStrona(); this.ns = false; }
            if (this.t[8] == "")
            {
                this.DruP("p03", this.t[0], this.t[1], this.t[2], this.t[3], this.t[4], this.t[5], 
                    this.t[6], this.t[7], this.t[8]);
            }
            else
            {
                this.DruP("p04", this.t[0], this.t[1], this.t[2], this.t[3], this.t[4], this.t[5], 
                    this.t[6], this.t[7], this.t[8]);
            }
		}
	}
}

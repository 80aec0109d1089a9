/*
 * Sets ns so the next A01 call begins a new page.
 */
namespace QualaTro.Report.F1.KsKontoWalid
{
	using QualaTro.Algor;
	using System.Windows.Forms;

	public partial class SALDABANKIKASA
	{
		public void A02()
		{
		    this.ns = true;
		}
	}
}

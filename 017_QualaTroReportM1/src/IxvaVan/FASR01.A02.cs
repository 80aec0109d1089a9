/*
 * A02 passes "p03", four empty strings and five dynamic values to DruP.
 */
using Drawing = System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.M1.IxvaVan
{
	public partial class FASR01: ReportBase
	{
		dynamic	i_p;
		dynamic	i_r;
		dynamic	r_2;
		public void A02() {
			DruP("p03", "", "", "", "", i_p, r_1, i_r, r_2, r_3);
		}
	};
}

/*
 * Prints two summary rows, total pieces and net weight, then clears strona.
 */
using System.Data.Common;
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR08DRUK2 : ReportBase
    {
		
		public void A02()
		{
			DruP("p02", "", "", "Suma krat i stopni (szt)", suma);
			// Weight shows two to four decimal places.
			DruP("p03", "", "", "Masa netto (kg)", Format(ToString(waga), "####### ##0.00##"));

			strona = false;
		}
    }
}

/*
 * Prints the closing section of an inventory report: a totals row, a retail-price totals row when
 * t[9] is set, the position where the count ended, and a signature block; A99 only sets x to 1.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgInw
{
	public partial class MI03DRU02 : ReportBase
	{
		public void A02()
            {
                this.DruP("p05", "", "", "RAZEM", "", "", suma, suma_w, suma_k, suma_w_k);
                // The retail-price row keeps suma and suma_k but uses suma3_w and suma3_w_k for
                // the value columns.
                if (t[9])
                this.DruP("p06", "", "", "RAZEM W CENACH DETALICZNYCH", "", "", suma, suma3_w, suma_k, suma3_w_k);
			this.DruP("s01", "", "Spis zakończono na pozycji " + ToString(this.lpa1), "", "", "");
                p1 = 0;
                this.LineMin(5, "s01");
                this.LineMove(1, "s01");
                this.DruP("s01", "", "Podpis komisji inwentaryzacyjnej/ zespołu spisowego", "", "", "", "Podpis osoby materialnie odpowiedzialnej" , "");
                // The chairman row has dotted signature lines in two columns, while the member
                // rows below have one only in the commission column.
                this.DruP("s01", "", "Przewodniczący", ". . . . . . . . . . . . . . . . . . . .", "", "", " . . . . . . . . . . . . . . . . . . . . .", "");
                this.DruP("s01", "", "Członkowie    ", ". . . . . . . . . . . . . . . . . . . .", "", "", "");
                this.DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "", "", "");
                this.DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "", "", "");
            }

		public void A99()
		{
			this.x = 1;
		}

	}
 

}

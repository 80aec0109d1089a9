/*
 * Passes DruP one p05 row labelled Razem, built from four t3 entries.
 */
using QualaTro.Algor;



namespace QualaTro.Report.F1.RozRankingi {
    public partial class ROZLISTYRANK0:ReportBase {

	public void A13() {
	    // The t3 entries are passed in the order 8, 10, 9, 11, so the middle two are swapped.
	    this.DruP("p05","","","","","Razem","","","",this.t3[8],this.t3[10],this.t3[9],this.t3[11]);
	}
    }
}

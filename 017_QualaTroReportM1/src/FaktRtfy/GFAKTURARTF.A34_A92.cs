/*
 * Adds two methods to a partial report class: A34 does nothing, and A92 passes two lines to DruP.
 */
namespace QualaTro.Report.M1.FaktRtfy {
    #region using

    using QualaTro.Algor;

    #endregion

 
    public partial class GFAKTURARTF : ReportBase {
		
		public void A34() {

        }

		public void A92() {
            // The negated test admits zero and negative values, e.g. 0 passes and 5 skips.
            if (!(DF["margines_dol"] > 0)) {
                DruP("j01", Linia1);
                DruP("j01", Linia2);
            }
        }
    }

}

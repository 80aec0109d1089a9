/*
 * Method A96 passes nap_selekt and six DF fields to DruP under two codes, then calls LineMove(1,
 * 1).
 */
namespace QualaTro.Report.M1.FaktRtfy {
    public partial class GFAKTURARTF : QualaTro.Algor.ReportBase {
        #region Code Generated
        #region Fields

        #endregion Fields

        #region Methods
        public void A96() {
            DruP("v03", nap_selekt);
            DruP("a21", DF["k01_lporz1"], DF["k02_nazwa1"], DF["k05_jmiar1"], DF["k06_ilosc1"], DF["k07_cenaj1"],DF["k10_netto1"]);
            // This call runs only after both DruP calls return.
            LineMove(1, 1);
        }
        #endregion Methods
        #endregion Code Generated
    }
}

/*
 * Builds one DruY call from NR, Kont and the kw_nal and kw_zob values under "w01".
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSalda {
    public partial class SALDAPOTW : ReportBase {

        public void A22() {

            // NR[0] gets an underscore prefix, and Kont[0], Kont[1], Kont[4] and Kont[5] are
            // joined with single spaces.
            DruY("w01", "_" + NR[0], Kont[6], Kont[0] + 
                " " + Kont[1] + " " + Kont[4] + 
                " " + Kont[5], "", kw_nal, kw_zob
                , "", "", "" );


        }
    }
}

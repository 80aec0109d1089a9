/*
 * Prints one summary row for section 05 when lp_5 exceeds 1, passing DruP the t5n minus t5z
 * differences at indices 8 and 9, then their difference.
 */
namespace QualaTro.Report.F1.RozPln {
    public partial class ROZFAKTURY : Algor.ReportBase {
        //'--------------------------------------------------------------------------------------------------------
        //' SEKCJA 05 (Podsumowanie zaplat)
        //'--------------------------------------------------------------------------------------------------------
        public void A05() {
            // The third value is (n8-z8)-(n9-z9); for example, n8=100, z8=30, n9=40 and z9=10
            // print 70, 30 and 40.
            if( lp_5 > 1 ) {
                //' PODSUMOWANIE
                DruP("p05", "", "", "", "", "", "",
                    "OGÓŁEM N-Z", "",
                    t5n[8] - t5z[8],
                    t5n[9] - t5z[9],
                    t5n[8] - t5z[8] - t5n[9] + t5z[9]
                );
            }
        } //' SEKCJA 05 (Podsumowanie zaplat)
    } // ROZFAKTURY
} // RozPln

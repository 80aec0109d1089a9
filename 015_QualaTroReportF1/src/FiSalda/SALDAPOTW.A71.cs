/*
 * Prints the NADRUK text rows whose column 2 equals abcNADRUK, replacing placeholders with
 * contact, account and date values, and does it in two passes; druk1 ends true only when such rows
 * exist.
 */
using System.Security.Policy;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSalda {
    public partial class SALDAPOTW : ReportBase {

        public void A71() {
            // Reset first so druk1 stays false when no rows match.
            this.druk1 = false;
            ilREK = DTVCount("NADRUK", 2, "==", this.abcNADRUK);
            if (ilREK > 0) {
                // The whole row set is printed twice, and AutoMin gets the pass index before each
                // pass.
                for (int NR = 0; NR < 2; NR++) {
                    AutoMin(NR);
                    for (int abc = 1; abc <= ilREK; abc++) {
                        keyVn = DTVReadKeyV("NADRUK", abc, 2, "==", this.abcNADRUK);
                        tekst = DTVRead("NADRUK", keyVn, 3);
                        tekst = Replace(tekst, "<<osoba>>", Osoba[0]);
                        tekst = Replace(tekst, "<<osoba_tel>>", Osoba[1]);
                        tekst = Replace(tekst, "<<kontob>>", kontob);
                        // d_raportu is used when set; otherwise dzien supplies the date.
                        if (!IsEmpty(this.d_raportu))  tekst = Replace(tekst, "<<data>>", ToString(Format(d_raportu, "dd.MM.yyyy")));
                        else tekst = Replace(tekst, "<<data>>", ToString(Format(dzien, "dd.MM.yyyy")));
                        bold = DTVRead("NADRUK", keyVn, 4);
                        // A zero in column 4 prints with style n01; any other value uses n02.
                        if (bold == 0) DruP("n01", tekst); else DruP("n02", tekst);
                    }
                }
                this.druk1 = true;
            }
        }
    }
}

/*
 * Prints a document's closing block from the shared total suma and the TKlient array: the amount
 * in words, then payment details, and finally resets suma.
 */
namespace QualaTro.Report.M1.MgFasnotaks
{
    public partial class FASNOTAKS : QualaTro.Algor.ReportBase
    {
        
        public void A20()
        {
            base.LineMove(3, "n01");
            DruY("e01", "Słownie: ", this.Slownie(suma));
            base.LineMove(1, "n01");
            // Only firm codes ODG and WPK get the full block with bank account and signature line.
            // Any other firm prints just the payment method.
            if (idfirm == "ODG" || idfirm == "WPK") {
                // When TKlient[5] is "NIE", no payment term is printed. Otherwise its value is
                // printed as the term.
                if (this.TKlient[5] == "NIE") {
                    DruY("e04", "Sposób zapłaty: ", this.TKlient[19], "", "");
                    // The extra payment line is skipped when TKlient[20] is empty.
                    if (!IsEmpty(this.TKlient[20])) {
                        DruY("e04", "", this.TKlient[20], "", "");
                    }
                }
                else {
                    DruY("e04", "Sposób zapłaty: ", this.TKlient[19], "Termin płatności: ", this.TKlient[5]);
                    if (!IsEmpty(this.TKlient[20])) {
                        DruY("e04", "", this.TKlient[20], "", "");
                    }
                }
                DruY("e04", "Konto bankowe: ", (this.TKlient[21] + " ") + this.TKlient[23]);
                base.LineMove(1, "n01");
                DruY("e01", "", "", "", this.TKlient[27]);
                base.LineMove(1, "n01");
                base.DruY("e01", "", "", "", ".............................. ");
                base.DruY("e01", "", "", "", "osoba wystawiająca");
            }
            else {
                DruY("e01", "Sposób zapłaty: ", this.TKlient[19]);
            }
            // The reset comes after Slownie has read suma, so the next document's total starts
            // from zero.
            suma = 0;
        }
    }
}

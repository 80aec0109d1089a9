/*
 * Draws a header: TFirma entries and a paging string at fixed positions, then LineMove(1, 20).
 * When nag is set and start1 is clear, it also draws tytul and a DruP row from t[15] and
 * Td[0..27], so TFirma needs at least eight entries, Td twenty-eight and t sixteen.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrHarm4;

public partial class RAPORT2 : ReportBase {
    public void A91() {
        // These four calls differ only in text, the tenth argument (5, 9, 13, 17, a step of 4) and
        // the fifth (1, 1, 0, 0).
        this.Draw("STR", this.TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
        this.Draw("STR", this.TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
        this.Draw("STR", this.TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
        this.Draw("STR", this.TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
        // TFirma[4] and TFirma[5] are skipped.
        this.Draw("STR", this.TFirma[6], "Verdana", 10, 1, 0, 0, 0, 170, 5, 0);
        this.Draw("STR", this.TFirma[7], "Verdana", 10, 0, 0, 0, 0, 210, 10, 0);
        this.Draw("NRS", "Strona + | Strona +/ *", "Verdana", 11, 1, 0, 0, 0, 175, 15, 0);
        this.LineMove(1, 20);
        // Otherwise the call ends after LineMove.
        if (this.nag) {
            if (this.start1 == false) {
                // Both branches draw the same title and pass DruP the same arguments through
                // "dni"; statys only appends nine more labels.
                if (statys) {
                    this.Draw("STR", this.tytul, "Arial", 12, 1, 0, 0, 0, 70, 22, 0);
                    this.DruP("p01", this.t[15], "", "br", this.Td[0], this.Td[1], this.Td[2], this.Td[3], this.Td[4], this.Td[5], this.Td[6], this.Td[7], this.Td[8], this.Td[9], this.Td[10], this.Td[11], this.Td[12], this.Td[13], this.Td[14], this.Td[15], this.Td[16], this.Td[17], this.Td[18], this.Td[19], this.Td[20], this.Td[21], this.Td[22], this.Td[23], this.Td[24], this.Td[25], this.Td[26], this.Td[27], "dni", "Sb", "Nd", "I", "II", "III", "P1", "P2", "P3", "P4", "B");
                } else {
                    this.Draw("STR", this.tytul, "Arial", 12, 1, 0, 0, 0, 70, 22, 0);
                    this.DruP("p01", this.t[15], "", "br", this.Td[0], this.Td[1], this.Td[2], this.Td[3], this.Td[4], this.Td[5], this.Td[6], this.Td[7], this.Td[8], this.Td[9], this.Td[10], this.Td[11], this.Td[12], this.Td[13], this.Td[14], this.Td[15], this.Td[16], this.Td[17], this.Td[18], this.Td[19], this.Td[20], this.Td[21], this.Td[22], this.Td[23], this.Td[24], this.Td[25], this.Td[26], this.Td[27], "dni");
                }
            }
        }
    }
}

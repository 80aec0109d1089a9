/*
 * Computes a line's net, VAT and gross amounts, prints the line with a running number plus a
 * follow-up line, and, when j is zero, passes the amounts to DTVAdd.
 */
namespace QualaTro.Report.M1.MgFakturaN7 {
    using System.Drawing.Printing;
    using QualaTro.Algor;
    
    
    public partial class GFAKTURAN7 : ReportBase {
        /// <summary>
        /// Running line number, raised by one on each A11 call and printed first by DruP.
        /// </summary>
        dynamic lp_f;
        
        public void A11() {
            // A non-empty t[19] puts t[18] into t[3] first, so the amounts below use it.
            if ((Length(t[19]) > 0)) {
                t[3] = t[18];
                t[11] = t[19];
            }
            // With neither "N" nor "B", netto, vat and brutto keep their earlier values.
            if ((TKlient[31] == "N")) {
                netto = Round((t[3] * t[7]), 2);
                vat = Round(((netto * t[20]) / 100), 2);
                brutto = (netto + vat);
            }
            else {
                if ((TKlient[31] == "B")) {
                    stawka = Round((t[20] / 100M), 2);
                    brutto = Round((t[3] * t[7]), 2);
                    // VAT is taken out of the gross: rate 23 gives 0.23, so gross 123.00 gives VAT
                    // 23.00 and net 100.00.
                    vat = Round((brutto * (stawka / (stawka + 1))), 2);
                    netto = (brutto - vat);
                }
            }
            dynamic e = (Length(t[8]) + Length(t[16]));
            // The space count is 28 minus both lengths; at 28 or more, no spaces are added.
            e = (28 - e);
            if ((t[17] == "NIE")) {
                indeks = t[8];
            }
            else {
                indeks = t[17];
            }
            for (int i = 0; (i < e); i++) {
                indeks = (indeks + " ");
            }
            ToInt(t[3]);
            lp_f = (lp_f + 1);
            LineMin(2, "p13");
            DruP("p13", lp_f, indeks, t[12], t[11], t[3], t[5], t[6],
                t[7], netto, t[13], vat, brutto);
            if ((t[15] != "U")) {
                DruY("w07", "", ((t[10] + "   ") + t[16]), " ", " ");
            }
            else {
                LineMove(-1, "e01");
                DruY("e07", "", t[9]);
            }
            if ((j == 0)) {
                DTVAdd("VAT", t[13], netto, t[13], vat, brutto);
            }
        }
        
#line hidden
    }
}

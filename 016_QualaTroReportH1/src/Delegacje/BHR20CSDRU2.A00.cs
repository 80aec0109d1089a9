/*
 * Builds a travel settlement report for the record whose "id" field is read first. That id is
 * passed to three queries in turn: domestic expenses, foreign expenses and a settlement summary.
 * Each expense row is printed and its currency and amount are passed on under a per-section key,
 * and the totals are printed at the end of that section. The summary splits PLN values into costs
 * and advances, prints their difference as an amount to pay out or to return, and repeats that
 * amount in words.
 */
namespace QualaTro.Report.H1.Delegacje {
    using System.Dynamic;
    using QualaTro.Algor;
    
    
    public partial class BHR20CSDRU2 : ReportBase {
        
        public void A00() {
            this.brak_zaliczek_w_kasie = true;
            // T[0] is the key bound to every query below.
            this.T = this.ReadField(new string[] {
                        "id"});
            this.s = 0;
            this.raport = "BHR20CSDRU2";
            this.RunAlgor(this.raport, 90);
            this.Header(this.raport, 91);
            this.LineMove(1, "n03");
            this.DruP("z01", "Część krajowa", this.T1[21], "");
            this.DruP(new string[] {
                        "p01",
                        "Opis",
                        "Kwota",
                        "Waluta",
                        "Uwagi  "});
            this.SqlSetCommand(this.s_p);
            this.SqlAddParameterT<long>("id", this.T[0]);
            this.SqlOpenQuery(1, null);
            // Reset for each section so the empty check below counts only this section's rows.
            this.lp = 0;
            dynamic p = null;
            while (this.SqlRead(1, out p)) {
                this.DruP("p02", p[2], p[3], p[4], p[6]);
                // The currency (p[4]) and amount (p[3]) go under "WALUTA1", which DTVDru prints
                // after the loop with the "Ogółem wydatki" label.
                this.DTVAdd("WALUTA1", p[4], p[3], "Ogółem wydatki");
                this.lp = (this.lp + 1);
            }
            this.LineMove(1, "n03");
            // When the section has no rows, a single zero PLN total line is printed instead.
            if (this.lp == 0) {
                this.DruP(new object[] {
                            "p03",
                            "Ogółem wydatki",
                            0.0,
                            "PLN",
                            ""});
            }
            this.tp = this.Tabl(new object[] {
                        3,
                        2,
                        1,
                        -1});
			this.DTVDru("WALUTA1", "p03", "tp");
            this.LineMove(1, "n03");
            this.DruP("z01", "Część zagraniczna", this.T1[22], "");
            this.DruP(new string[] {
                        "p01",
                        "Opis",
                        "Kwota",
                        "Waluta",
                        "Uwagi  "});
            this.SqlSetCommand(this.s_z);
            this.SqlAddParameterT<long>("id", this.T[0]);
            this.SqlOpenQuery(2, null);
            // Reset again so the foreign section's empty check is not affected by the domestic
            // count.
            this.lp = 0;
            dynamic z = null;
            while (this.SqlRead(2, out z)) {
                this.DruP("p02", z[2], z[3], z[4], z[6]);
                // Foreign rows use their own key, "WALUTA2", so their totals are printed apart
                // from the domestic ones.
                this.DTVAdd("WALUTA2", z[4], z[3], "Ogółem wydatki");
                this.lp = (this.lp + 1);
            }
            this.LineMove(1, "n03");
            if (this.lp == 0) {
                this.DruP(new object[] {
                            "p03",
                            "Ogółem wydatki",
                            0.0,
                            "PLN",
                            ""});
            }
            this.tp = this.Tabl(new object[] {
                        3,
                        2,
                        1,
                        -1});
			this.DTVDru("WALUTA2", "p03", "tp");
            this.LineMove(1, "n03");
            this.DruP(new string[] {
                        "z01",
                        "Podsumowanie rozliczenia",
                        "",
                        ""});
            this.SqlSetCommand(this.s2);
            this.SqlAddParameterT<long>("_id", this.T[0]);
            // Slot 1 is reused here, after the domestic reader on it has been read to the end.
            // This query takes "_id" where the earlier queries take "id".
            this.SqlOpenQuery(1, null);
            this.DruP(new string[] {
                        "k01",
                        "Opis",
                        "Wartość",
                        "Waluta",
                        "Kurs",
                        "Wartość PLN"});
            this.sk = 0;
            this.sz = 0;
            dynamic s = null;
            while (this.SqlRead(1, out s)) {
                this.DruP("k02", s[0], s[1], s[2], this.ToString(s[3]), s[4]);
                // A marker of "Z" in s[5] sends the PLN value s[4] into sz (advances). Any other
                // marker adds it to sk (costs).
                if (s[5] == "Z") {
                    this.sz = (this.sz + s[4]);
                }
                else {
                    this.sk = (this.sk + s[4]);
                }
            }
            this.DruP("k03", "", "", "", "Suma kosztów", this.sk);
            this.DruP("k03", "", "", "", "Suma zaliczek", this.sz);
            // For example, costs 500 and advances 700 give -200, which is printed as 200 to
            // return. Costs 700 and advances 500 give 200 to pay out. A result of exactly zero is
            // printed as to pay out.
            this.s = (this.sk - this.sz);
            if ((this.s >= 0)) {
                this.DruP("k03", "", "", "", "Suma do wypłaty", this.s);
            }
            else {
                this.s = (-1 * this.s);
                this.DruP("k03", "", "", "", "Suma do zwrotu", this.s);
            }
            // By this point s has been made non-negative, so the words give only the size of the
            // amount. The "to pay out" or "to return" label above shows its direction.
            this.DruP("z02", "Słownie:", this.Slownie(this.s, "PLN"));
            this.LineMove(3, "n03");
            // Dotted lines for the two signatures, with their captions on the next row.
            this.DruP(new string[] {
                        "m02",
                        "",
                        ".........................................",
                        "",
                        "",
                        "........................................................................",
                        "",
                        ""});
            this.DruP(new string[] {
                        "m02",
                        "",
                        "Kwotuję odebranie kwoty",
                        "",
                        "",
                        "Sprawdzono pod względem formalnym i rachunkowym",
                        "",
                        ""});
        }
    }
}

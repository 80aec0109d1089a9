/*
 * Reads the column titles for one ident from ks_aktpas_def and calls ColumnHide for each p/e/m
 * column group whose title is empty. It then runs A90, and runs A91 with selekcja raised. Finally
 * it sets the header and footer and calls SqlSorti on "t".
 */
namespace QualaTro.Report.F1.KsBilanse {
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    
    using QualaTro.Algor;
    
    public partial class BILANSAKT : ReportBase {
        
        public void A00() {
            this.ident = this.ident;
            // When ident's text is the literal "ident", the real value comes from the first
            // element of the "ident" field.
            if (this.ToString(this.ident) == "ident") {
                this.T = ((object[])(this.ReadField("ident")));
                this.ident = this.T[0];
            }
            this.SqlSetCommand("select tyt_wyd,kolc1,kolc2,koln1,koln2,koln3,kolc4,koln4,kolc5,koln5 from ks_aktpas_d" +
                    "ef where ident=:ide", 0);
            this.SqlAddParameter("ide", this.ident);
            this.SqlOpenQuery(0);
            // D follows the select list: D[1] is kolc1, D[2] is kolc2, and so on up to D[9] for
            // koln5.
            this.D = ((object[])(this.ReadSelect(0)));
            // Only this group passes a fixed "Tytuł 1"; the later groups pass their own empty
            // title.
            if (this.IsEmpty(this.D[1])) {
                this.ColumnHide("p00", "Tytuł 1", false);
                this.ColumnHide("p01", "Tytuł 1", false);
                this.ColumnHide("p02", "Tytuł 1", false);
                this.ColumnHide("e00", "Tytuł 1", false);
                this.ColumnHide("e01", "Tytuł 1", false);
                this.ColumnHide("e02", "Tytuł 1", false);
                this.ColumnHide("m00", "Tytuł 1", false);
                this.ColumnHide("m01", "Tytuł 1", false);
                this.ColumnHide("m02", "Tytuł 1", false);
            }
            if (this.IsEmpty(this.D[2])) {
                this.ColumnHide("p03", this.D[2], false);
                this.ColumnHide("e03", this.D[2], false);
                this.ColumnHide("m03", this.D[2], false);
            }
            if (this.IsEmpty(this.D[3])) {
                this.ColumnHide("p04", this.D[3], false);
                this.ColumnHide("m04", this.D[3], false);
                this.ColumnHide("e04", this.D[3], false);
            }
            if (this.IsEmpty(this.D[4])) {
                this.ColumnHide("p05", this.D[4], false);
                this.ColumnHide("m05", this.D[4], false);
                this.ColumnHide("e05", this.D[4], false);
            }
            if (this.IsEmpty(this.D[5])) {
                this.ColumnHide("p06", this.D[5], false);
                this.ColumnHide("e06", this.D[5], false);
                this.ColumnHide("m06", this.D[5], false);
            }
            if (this.IsEmpty(this.D[6])) {
                this.ColumnHide("p07", this.D[6], false);
                this.ColumnHide("e07", this.D[6], false);
                this.ColumnHide("m07", this.D[6], false);
            }
            // D[8] is kolc5, which maps to the 08 columns; D[7] (koln4) is not tested.
            if (this.IsEmpty(this.D[8])) {
                this.ColumnHide("p08", this.D[8], false);
                this.ColumnHide("e08", this.D[8], false);
                this.ColumnHide("m08", this.D[8], false);
            }
            this.A90();
            // selekcja is true only while A91 runs and is cleared right after it.
            this.selekcja = true;
            this.A91();
            this.selekcja = false;
            this.Header("BILANSAKT", 91);
            this.Footer("BILANSAKT", 92);
            // Both TOrder and TKumul come from Tabl(0) before they are handed to SqlSorti.
            this.TOrder = (this.Tabl(0));
            this.TKumul = (this.Tabl(0));
            this.SqlSorti("t", this.TOrder, this.TKumul);
        }
    }
}

/*
 * Builds and prints one report pass. It normalizes the version and print flags and sets a period
 * caption for either a single month or a from–to range. It hides column p08 in some cases, runs
 * algorithm 90, calls A81 or A82, and emits header 91. It then resets the counters, sorts table
 * t1, and prints the month row p31 and the total row p32.
 */
using QualaTro.Algor;
#pragma warning disable 1591

namespace QualaTro.Report.B1.BudzetObiekt2 {
    
    public partial class BUDZETOBIEKT6 : ReportBase {
        
        public void A00() {
            this.wersja = this.IsEmpty(this.wersja) ? 1 : this.wersja;
            // Turns wersja into text and keeps only its first character, so 12 becomes "1".
            this.wersja = this.Substring(this.ToString(this.wersja), 0, 1);
            // Equal start and end year and month mean a single month, and only then is p08
            // formatted.
            if (((this.roka == this.rokb) 
                        && (this.mca == this.mcb))) {
                this.nazwa_rm1 = ("m-c  " + this.MiesiacRok(this.mcKala, 
                                this.rokKala));
                this.nazwa_rm2 = "";
                this.FormatDruk("p08", false);
            }
            else {
                this.nazwa_rm1 = "";
                this.nazwa_rm2 = ((("Zakres od: " + this.MiesiacRok(this.mcKala, 
                                this.rokKala)) 
                            + "    do: ") 
                            + this.MiesiacRok(this.mcKalb, 
                                this.rokKalb));
            }
            this.druk_sprz = this.IsEmpty(this.druk_sprz) ? false : this.druk_sprz;
            // An empty druk_sprz defaults to false, so p08 is hidden unless it is set to true.
            if ((this.druk_sprz == false)) {
                this.ColumnHide("p08,P08", "x", false);
            }
            if ((this.idfirm == "PEC")) {
                this.ColumnHide("p08,P08", "x", false);
            }
            this.dzial = "><><";
            this.obiekt = "><><";
            this.selekcja = true;
            this.RunAlgor(this.raportShort, 90);
            // pw defaults to "P". Any value other than "P" or "W" runs neither A81 nor A82.
            this.pw = this.IsEmpty(this.pw) ? "P" : this.pw;
            if ((this.pw == "P")) {
                this.A81();
            }
            if ((this.pw == "W")) {
                this.A82();
            }
            this.Header(this.raportShort, 91);
            // These totals are zeroed so that the values passed to p31 and p32 start fresh on
            // every call.
            this.il = 0;
            this.k3m = 0m;
            this.k4m = 0m;
            this.d3m = 0m;
            this.d4m = 0m;
            this.r3m = 0m;
            this.r4m = 0m;
            this.k3 = 0m;
            this.k4 = 0m;
            this.d3 = 0m;
            this.d4 = 0m;
            this.r3 = 0m;
            this.r4 = 0m;
            this.TOrder = (this.Tabl(new object[] {
                                    0}));
            this.TKumul = (this.Tabl(new object[] {
                                    15,
                                    5}));
            this.SqlSorti("t1", this.TOrder, this.TKumul);
            this.DruP("p31", "", "", "   MC", "", "", "", "", this.r3m, this.r4m);
            this.DruP("p32", "", "", "RAZEM", "", "", "", "", this.r3, this.r4);
        }
    }
}

#pragma warning restore 1591

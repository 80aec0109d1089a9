/*
 * A00 asks two questions, runs step 90, resets counters and totals and sorts t; A01 then prints
 * each row, with a header before the first, and adds the row into t2.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK3R : ReportBase
    {
        public void A00()
        {
            this.zlecenie = base.ShowM("Czy drukować numery zleceń ?", "Kraty", 4, 1);
            this.podpisy = base.ShowM("Czy drukować podpisy ?", "Kraty", 4, 1);
            this.selekcja = true;
            base.RunAlgor(this.raportShort, 90);
            this.druknag = true;
            this.lp = 0;
            this.x = 0;
            this.y = 0;
            this.masa_p = 0;
            this.idzlec = 0;
            this.t2 = this.SqlZerujT(this.t2);
            this.TOrder = this.Tabl(new object[1] { 0 });
            this.TKumul = this.Tabl(new object[1] { 0 });
            this.SqlSorti("t", this.TOrder, this.TKumul);
        }

        public void A01()
        {
            // A00 sets lp to zero, so the header prints only before the first row.
            if ((bool)(0 == this.lp))
                this.Header(this.raportShort, 91);
            this.lp = this.lp + 1;
            if ((bool)(6 != this.zlecenie))
            {
                // Unless zlecenie is 6, column 7 replaces column 1 before the row prints.
                this.t[1] = this.t[7];
            }
            // The last printed value is t[3] plus t[4].
            this.DruY("p01", this.lp, this.t[11], this.t[1], this.t[2], this.t[3], this.t[3] + this.t[4]);
            this.t2 = this.TablSum(this.t2, this.t);
        }
    }
}

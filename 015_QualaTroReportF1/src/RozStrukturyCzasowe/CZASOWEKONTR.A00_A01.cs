/*
 * A00 sets up report state: sumfak defaults to false, ts and tr become eight zero slots, algorithm
 * steps 90 and 91 run, and t2 is sorted; A01 then copies t2 into t1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozStrukturyCzasowe
{
    public partial class CZASOWEKONTR : ReportBase
    {
        public void A00()
        {
            // An empty sumfak becomes false; any other value is kept.
            this.sumfak = this.IsEmpty(this.sumfak) ? (object)false : (object)this.sumfak;
            this.RunAlgor(this.raportShort, 90);
            this.ts = (object)this.Tabl((object)0m, (object)0m, (object)0m, (object)0m, (object)0m, (object)0m, (object)0m, (object)0m);
            this.tr = (object)this.Tabl((object)0m, (object)0m, (object)0m, (object)0m, (object)0m, (object)0m, (object)0m, (object)0m);
            this.konto_old = (object)"";
            this.selekcja = (object)true;
            // selekcja is true only for this call and is reset right after.
            this.RunAlgor(this.raportShort, 91);
            this.selekcja = (object)false;
            this.Header(this.raportShort, 91);
            this.Footer(this.raportShort, 92);
            this.b = (object)true;
            this.TOrder = (object)this.Tabl((object)13);
            this.SqlSorti("t2", this.TOrder, this.TKumul);
        }

        public void A01()
        {
            // If t2 is empty, t1 keeps its previous contents.
            if (this.TablCount(this.t2) < 1) { return; }
            this.t1 = this.TablCopy(this.t2);
        }
    }
}

/*
 * A00 runs a database print function for the current KR04RAP row, refreshes that grid, resets the
 * sum and copy label, then calls A90, Header and A02 in that order.
 */
namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04RAPDR1:QualaTro.Algor.ReportBase
    {
        public void A92()
        {
            this.p=1;
     }
        public void A00()
        {
            SqlSetCommand(@"SELECT iksys.kasa_druk('ks_kasa_poz'::text, :KR04RAP.id::int8 ) ",0);
            SqlOpenDml();
            this.T = this.ReadField("id");
            this.GridRefresh("KR04RAP", this.T[0]);
            this.ab=1;
this.ok_y=20;
this.PartAdd();
this.org_kop="Oryginał";
this.sum=0;
this.raport="BKR04RAPDR1";
A90();
this.Header(this.raport,91);
A02();
  }
 }
}

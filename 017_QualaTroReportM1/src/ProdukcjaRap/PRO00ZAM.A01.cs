namespace QualaTro.Report.M1.ProdukcjaRap
{
    
    public partial class PRO00ZAM : global::QualaTro.Algor.ReportBase
    {
        
        public void A01()
        {
            // Computed once, so both passes and the running gross sum use the same
            // net-plus-tax value.
            this.wbrutto = this.t[6] + this.t[8];
            // Runs the row twice but prints it once: AutoMin(0) makes the first pass only measure
            // its height, so that AutoMin(1)'s pass keeps it on one page.
            for (int k = 0; k < 2; k++)
            {
                this.i = k;
                this.AutoMin(this.i);
                this.DruY("p01", this.t[0], this.t[2], this.t[3], this.t[4], this.t[5], this.t[6], this.t[7], this.t[8], this.wbrutto);
            }
            this.DTVAdd("STAWKA", this.t[7], this.t[6]);
            this.DTVAdd("RAZEM", "RAZEM", this.t[6], this.t[8]);
            this.netto = (this.netto + this.t[6]);
            this.vat = (this.vat + this.t[8]);
            this.wartosc = (this.wartosc + this.wbrutto);
            this.symbw = this.t[9];
        }
    }
}

/*
 * Sets up the ZLECENIE report: resets lp, defaults sposob, calls A90, sets header and footer, then
 * passes tables 0 and 4 to SqlSorti under alias "t".
 */
namespace QualaTro.Report.F1.Wniosekozaliczke
{
    using QualaTro.Algor;
    
    public partial class ZLECENIE : ReportBase
    {
        public void A00()
        {
            this.lp=0;
            // Only an empty sposob becomes "K"; a value already set is kept.
            if (IsEmpty(this.sposob)) this.sposob = "K";
            
            raport = "ZLECENIE";
            this.A90();
            this.Header(this.raport, 91);
            this.Footer(this.raport, 92);
			
			// sortowanie
			this.TOrder = this.Tabl(0);
			this.TKumul = this.Tabl(4);
			this.SqlSorti("t", this.TOrder, TKumul);
        }
    } // class
}  // ns

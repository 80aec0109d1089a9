/*
 * Calls DruP with the positive difference between wn and ma when both are nonzero, placing it in
 * one of two trailing argument positions depending on which value is larger.
 */
namespace QualaTro.Report.F1.KsWalutowe2
{
    using Microsoft.CSharp.RuntimeBinder;
    using QualaTro.Algor;
    
    
    public partial class ZOISWAL : ReportBase
    {
        public void A10()
        {
            if (((this.wn != 0M) && (this.ma != 0M)))
            {
                // Equal values take this branch and pass zero in the earlier slot; wn=5, ma=3
                // passes 2 there.
                if ((this.wn >= this.ma))
                {
                    this.DruP(this, this.px, "", "", "", "", "", "", "", "", "", (this.wn - this.ma), "");
                }
                else
                {
                    // wn=3, ma=5 passes 2 in the last slot instead.
                    this.DruP(this, this.px, "", "", "", "", "", "", "", "", "", "", (this.ma - this.wn));
                }
            }
        }
    }
}


/*
 * Prints the difference of wn and ma on one line, only when both are nonzero.
 */
namespace QualaTro.Report.F1.KsWalutowe2
{
    public partial class BOWAL : QualaTro.Algor.ReportBase
    {
        public void A10()
        {
            if (this.wn != 0m && this.ma != 0m)
            {
                // Equal amounts print zero here; e.g. 100 and 40 print 60.
                if (this.wn >= this.ma)
                {
                    DruP(px, "", "", "", this.wn - this.ma, "");
                }
                else
                {
                    DruP(px, "", "", "", "", this.ma - this.wn);
                }
            }
        }
    }
}

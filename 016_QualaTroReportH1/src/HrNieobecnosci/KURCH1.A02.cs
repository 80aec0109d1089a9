/*
 * Adds A02 to the partial KURCH1 class, which zeroes lp before calling LineMove and DruP.
 */
namespace QualaTro.Report.H1.HrNieobecnosci
{
    using QualaTro.Algor;

    public partial class KURCH1 : ReportBase
    {
        public void A02()
        {
            this.lp = 0;
            this.LineMove(-1, "p02");
            // Eight-element array with "p03" first and seven empty strings after it.
            this.DruP(new string[] { "p03", "", "", "", "", "", "", "" });
        }
    }
}

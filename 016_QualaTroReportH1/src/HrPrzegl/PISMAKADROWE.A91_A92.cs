/*
 * Two report entry points pass identical numeric arguments to the inherited Draw, differing only
 * in their RTF91 or RTF92 names.
 */
namespace QualaTro.Report.H1.HrPrzegl
{
    #region USING

    using QualaTro.Algor;

    #endregion USING

    public partial class PISMAKADROWE : ReportBase
    {

        public void A91()
        {
            Draw("RTF", 3, 0, 190, 2, "RTF91", "RTF91_POLA", "RTF91");
        }

        public void A92()
        {
            Draw("RTF", 3, 0, 190, 2, "RTF92", "RTF92_POLA", "RTF92");
        }
    }
}

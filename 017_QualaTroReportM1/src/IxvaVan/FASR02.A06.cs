/*
 * Passes one row to DruP under the key "p06": a fixed label, blanks in the other text positions,
 * and four values taken from the t6 array.
 */
namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASR02 : Algor.ReportBase
    {
        public void A06()
        {
            // After the key come sixteen values; the label "OGÓŁEM " is seventh, and t6 elements
            // 10, 11, 13 and 15 fill positions 11, 12, 14 and 16, with blanks everywhere else.
            DruP("p06",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "OGÓŁEM ",
                        "",
                        "",
                        "",
                        t6[10],
                        t6[11],
                        "",
                        t6[13],
                        "",
                        t6[15]
                     );
        }
    }
}

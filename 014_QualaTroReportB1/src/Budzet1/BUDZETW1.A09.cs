/*
 * Adds A09 to BUDZETW1, which calls DruP once with the "Razem" label and t0[9].
 */
namespace QualaTro.Report.B1.Budzet1
{
    using Algor;
#pragma warning disable CS0612

    public partial class BUDZETW1 : ReportBase
    {

        public void A09()
        {
            // Apart from "p03", only the third and thirteenth arguments carry values; the other
            // string slots are empty.
            DruP("p03", "", "Razem", "", "", "", "", "", "", "", "", "", t0[9], "");

            return;
        }
    }
}

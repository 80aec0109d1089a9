/*
 * A09 sends one row labelled "Razem" to DruP.
 */
#region

using QualaTro.Algor;

#endregion

namespace QualaTro.Report.B1.Budzetzad
{
    public partial class BUDZETZADW1 : ReportBase
    {
        public void A09()
        {
            // Besides the "p03" and "Razem" strings, only the thirteenth argument, t0[9], carries
            // a value.
            DruP("p03", "", "Razem", "", "", "", "", "", "", "", "", "", t0[9], "");
        }
    }
}

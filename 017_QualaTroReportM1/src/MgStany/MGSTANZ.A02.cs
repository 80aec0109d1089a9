/*
 * Passes the "Razem" label with r_i, r_w and rz_i to DruP under "p03".
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgStany
{
    public partial class MGSTANZ : ReportBase
    {
        dynamic rz_i;

        public void A02()
        {
            DruP("p03", "Razem", "", "", r_i, "", r_w, "", "", rz_i, "");
        }
    }
}

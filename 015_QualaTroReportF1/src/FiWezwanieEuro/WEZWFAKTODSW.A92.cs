/*
 * A92 calls DruP with "m01" three times: alone, then with Linia1, then Linia2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanieEuro
{
    public partial class WEZWFAKTODSW : ReportBase
    {
        public void A92()
        {
            DruP("m01");

            DruP("m01", Linia1);
            DruP("m01", Linia2);

        }
    }
}

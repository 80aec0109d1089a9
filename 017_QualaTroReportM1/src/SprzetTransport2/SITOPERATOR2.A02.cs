// ReSharper disable InconsistentNaming

using QualaTro.Algor;
using QualaTro.Report.M1.SprzetTransport2;

namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITOPERATOR2 : ReportBase
    {

       /// <summary>
       /// Passes nr_prac, nazwisko, s_ilosc1 and s_wart1 to DruP under "p02", then zeroes both s_
       /// fields.
       /// </summary>
       public void A02()
		{
            DruP("p02", nr_prac, nazwisko, "","", "", "", "", s_ilosc1, "", s_wart1);
            // Clearing must follow the DruP call, or it would receive zeros.
            s_ilosc1 = 0m;
            s_wart1  = 0m;
		}
    }
}

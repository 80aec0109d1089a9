/*
 * A03 passes "p05", the label "RAZEM", t3[7] and il_or to DruP, leaving the other arguments blank.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class STANZATRUDN : ReportBase
    {

        public void A03()
        {
			DruP("p05", "", "", "", "RAZEM", "", "",
				t3[7], il_or, "", "", "", "");
        }
    }
}

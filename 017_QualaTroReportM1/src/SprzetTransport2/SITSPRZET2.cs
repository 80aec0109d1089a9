/*
 * Part of a ReportBase-derived report class; its method A02 sets x to 1.
 */
using System.Resources;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITSPRZET2:ReportBase
    {
		public void A02()
		{
			x = 1;
		}
    }
}

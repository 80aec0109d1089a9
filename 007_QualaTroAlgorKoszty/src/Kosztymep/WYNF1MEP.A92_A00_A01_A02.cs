/*
 * Report section methods: one chooses a section from the arodz code, and the others only set x.
 */
using System.Linq.Expressions;
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztymep
{
    public partial class WYNF1MEP : ReportBase
    {
        #region Sekcje raportu
		public void A92()
		{
          x = 1;
		}
		public void A00()
		{
		// Any arodz other than "N" or "M" leaves raport unchanged and calls no section.
		if ((bool)(arodz == "N"))
		{
		raport = "WYNF1MEP";
		A10();
		}
		if ((bool)(arodz == "M"))
		{
		raport = "WYNF1MEP";
		A11();
		}
		}
		public void A01()
		{
          x = 1;
		}
		public void A02()
		{
          x = 2;
		}
		#endregion
    }
}

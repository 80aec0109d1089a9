/*
 * Hides document columns, the series button and the archive tab depending on the firm code and
 * IsTelbetix, and A13 refreshes the counters.
 */
using Ext=QualaTro.Algor;

namespace QualaTro.Algor.F1.AvFinanse
{
	public class FR02:Ext.AlgorBase
	{
		public void A00()
		{
			if(idfirm!="WPK"&&idfirm!="KRA")
			{
				HideColumn("nr_dowodu00",true);
				HideColumn("d_dowodu00",true);
				HideColumn("term_p00",true);
			}

			// The series button is hidden unless IsTelbetix is set.
			if(!IsTelbetix) HideButton("BFR01SER",true);

			// Firm WPK keeps both the columns and the tab, KRA keeps only the columns, and DEM
			// keeps only the tab.
			if(idfirm!="WPK"&&idfirm!="DEM")
				HideTabs("FR01ARCH",true);
		}

		public void A13()
		{
			RefreshCounters();
		}
	}
}

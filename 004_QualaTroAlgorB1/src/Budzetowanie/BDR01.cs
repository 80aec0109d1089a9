/*
 * Two entry points: one fills a grid with plan rows whose ids come from a database function keyed
 * by year, month and chosen version; the other generates the chosen report spreadsheets, filtering
 * their queries.
 */
using System;
using System.Globalization;
using QualaTro.Algor.Utils;

namespace QualaTro.Algor.B1.Budzetowanie
{
    public class BDR01TEMZAD : AlgorBase
    {
		public void A00()
        {
			_r = rok;
			_m = mc;

            _w = GetToolStripValue("DR01D", "DR01D_wersja");
            // The version is parsed as Int16, so a non-numeric or out-of-range value throws before
            // the query is built.
            wh = "id in (select budzet.rzgw_kontrola_temat_zadanie(" + _r + "::smallint," + _m + "::smallint," + Convert.ToInt16(_w, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + "::smallint))";


			GridSelect("*", "ks_planobroty", wh,"", "", "", "sub1,sub2,sub3,mc,d_dowodu,ndowo");
		}
    } // class

	public class BDR02GEN : AlgorBase
    {
		public void A00()
		{

			var ww = GetToolStripValue("DR02D", "DR02D_raporty");

			using(var generator = GetSpreadsheetGenerator())
			{
				generator.SelectNeeded += Generator_SelectNeeded;
				generator.Generate(ww);
			}
		}

		private void Generator_SelectNeeded(SpreadsheetSelectArgs args)
		{
			// Without WarSelekt, the always-true "111=111" condition stays in the query.
			if (WarSelekt != null)
				args.Select = args.Select.Replace("111=111", WarSelekt);
		}
	} // class

}

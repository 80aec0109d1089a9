/*
 * Filters a grid of pallet specifications by the master record's id_kontr_perso and two toolbar
 * search texts, then loads the grid from kraty.wysylki_palety_spec_klient.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Data.SqlTypes;
using Params = System.Collections.Generic.Dictionary<string, System.Object>;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR06KSPECP_find: AlgorBase
	{
		public void A05()
		{
			find=GetToolStripValue("PRR06KSPECP", "PRR06KSPECP_find");
			findwys=GetToolStripValue("PRR06KSPECP", "PRR06KSPECP_findwys");

			//Zmienne
			T = (object[])ReadFieldMaster(new[] { "id_kontr_perso" });

			// A search text that is only "+", "*", "(" or ")" ends the method and leaves the grid
			// unloaded.
			if (find == "+" || find == "*" || find == "(" || find == ")")
				return;

			if (findwys == "+" || findwys == "*" || findwys == "(" || findwys == ")")
				return;

			wh= " (id_kr_wysylki_powrot is not  null or id_kr_wysylki is null) ";

			if (!IsEmpty(T[0]))
				wh= wh + " AND id_kontr_perso="+ToString(T[0]);

			if (Length(find)>0)
			{
				// Both sides get dots turned into underscores, so "12.5" matches a zlecenie of
				// "12.50".
				find = Replace(find, ".", "_");
				// The search text is regex-escaped and its quotes are doubled before going into
				// the SQL literal; "^" makes this a prefix match.
				wh= wh+" AND replace(zlecenie::text,'.','_')::text~'^"+Replace(Regex.Escape(find), "'", "''")+"'";
			}

			if (Length(findwys)>0)
			{
				// A prefix match on lporz_wysylka, built the same way.
				wh = wh + " AND lporz_wysylka::text~'^" + Replace(Regex.Escape(findwys), "'", "''") + "'";
			}

			
			GridSelect("*", " kraty.wysylki_palety_spec_klient", wh, "", "", "", "sort");
		}
	}
	
}

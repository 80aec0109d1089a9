/*
 * Builds a filter from the non-empty name and index tool-strip values and loads matching wp_sliw
 * rows into the grid.
 */
using System;
using Microsoft.CSharp;
using QualaTro.Algor;

namespace QualaTro.Algor.W1.CvWyposazenie
{
  public class WPSLINWKROPKI_naz : AlgorBase
  {
		public void A05()
		{
			naz = GetToolStripValue("WPSLINWKROPKI", "WPSLINWKROPKI_naz");
			indeks = GetToolStripValue("WPSLINWKROPKI", "WPSLINWKROPKI_ind");
			wh = "";
			if (Length(naz) > 0 && Length(indeks) > 0)
			{
				// ~* is PostgreSQL's case-insensitive regex match, so each value acts as a pattern
				// found anywhere in its column.
				wh = "nr_inw ~* '" + EscapeSql(indeks) + "' AND nazwa ~*'" + EscapeSql(naz) + "'";
			}
			else if (Length(naz) > 0)
			{
				wh = "nazwa ~*'" + EscapeSql(naz) + "'";
			}
			else if (Length(indeks) > 0)
			{
				wh = "nr_inw ~* '" + EscapeSql(indeks) + "'";
			}
			else
			{
				wh = "";
			}
			GridSelect("*", "wp_sliw", wh, "", "", "", "nr_inw");
		}

		private static string EscapeSql(object value)
		{
			// Doubling quotes keeps them inside the SQL literal, so a'b becomes a''b.
			return Convert.ToString(value).Replace("'", "''");
		}
  }
}

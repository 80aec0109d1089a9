/*
 * Reads the name and index filters from the toolbar and fills the grid with matching wp_sliw rows,
 * sorted by nr_inw.
 */
using System;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.W1.CvWyposazenie
{
  public class WPSLINWKROPKI_ind : AlgorBase
  {
    public void A05()
    {
      naz = GetToolStripValue("WPSLINWKROPKI", "WPSLINWKROPKI_naz");
      indeks = GetToolStripValue("WPSLINWKROPKI", "WPSLINWKROPKI_ind");

      wh = "";
      // ~* is a case-insensitive regex match, so each filter matches anywhere in its column.
      if (Length(naz) > 0 && Length(indeks) > 0)
        wh = "nr_inw ~* '" + Escape(indeks) + "' AND nazwa ~*'" + Escape(naz) + "'";
      else if (Length(naz) > 0)
        wh = "nazwa ~*'" + Escape(naz) + "'";
      else if (Length(indeks) > 0)
        wh = "nr_inw ~* '" + Escape(indeks) + "'";
      else
        wh = "";

      GridSelect("*", "wp_sliw", wh, "", "", "", "nr_inw");
    }

    private static string Escape(object value)
    {
      // Doubles single quotes so the value stays inside the SQL string literal.
      return Convert.ToString(value).Replace("'", "''");
    }
  }
}

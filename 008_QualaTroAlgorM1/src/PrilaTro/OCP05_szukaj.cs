/*
 * Reads six search values from the OCP05 tool strip, passes them as text arguments to the
 * ocynk.szukaj database function, and shows the returned rows in a grid.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace QualaTro.Algor.M1.PrilaTro
{
public class OCP05_szukaj : AlgorBase
{
   public void A05()
   {
      pz = GetToolStripValue("OCP05","OCP05_pz");
      poz = GetToolStripValue("OCP05","OCP05_pp");
      nr = GetToolStripValue("OCP05","OCP05_blaszk");
      kodkreskowy = GetToolStripValue("OCP05","OCP05_kod_paczki");
      zlecenie = GetToolStripValue("OCP05","OCP05_zlecenie");
      paczka = GetToolStripValue("OCP05","OCP05_paczka");
      // Every plus sign is stripped from the order and package values before they enter the query.
      zlecenie = zlecenie.Replace("+","");
      paczka = paczka.Replace("+","");
      _select = @"*";
      // Each value becomes a quoted text literal; the list after alias x declares the names and
      // types of the columns read from the function's rows.
      _from = " ocynk.szukaj('" + SqlText(pz) + "'::text, '" + SqlText(poz) + "'::text, '" + SqlText(nr) + "'::text, '" + SqlText(kodkreskowy) + "'::text, '" + SqlText(zlecenie) + "'::text, '" + SqlText(paczka) + @"'::text ) x "+  
         @" (
				sort integer, opis text,  data text, nr_pz integer, nr_pp integer, blaszka text, wysylka text, nr_zlecenie text, nr_paczka integer, trawersa integer)
		"; 
		_where = "true";
		// No extra filter applies, and rows are ordered by sort, then by data.
		_order = "sort, data";
      GridSelect(this, _select, _from, _where, "", "", "", _order);
   }

   /// <summary>
   /// Doubling single quotes keeps the value inside its literal, so a'b becomes a''b; a null value
   /// yields an empty string.
   /// </summary>
   private static string SqlText(object value)
   {
      return Convert.ToString(value).Replace("'", "''");
   }
}
}

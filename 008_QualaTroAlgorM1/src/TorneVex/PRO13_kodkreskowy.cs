/*
 * Turns a scanned barcode into a row filter on the view produkcja.v_lista_ciec, reloads the grid
 * ordered by numer and lporz, moves to its first row and clears the toolbar barcode field; A03
 * reads the code from that field, A04 from BarCode.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.TorneVex
{
public class PRO13_kodkreskowy: AlgorBase
{
   public void A03()
   {
kodkreskowy = GetToolStripValue("PRO13","PRO13_kodkreskowy");

if (StartsWith(kodkreskowy, "/"))
{
  // A code starting with a slash filters by order id, using Pola[1], the second piece of the
  // split.
  Pola = SplitToTabl(kodkreskowy, "/");
  wh = "id_mg_zam_obce=" + SqlLiteral((object)Pola[1]);
}

// Codes starting with $, % or . set no filter here, so wh keeps its earlier value.
if (!StartsWith(kodkreskowy, "/") && !StartsWith(kodkreskowy, "$")
   && !StartsWith(kodkreskowy, "%") && !StartsWith(kodkreskowy, "."))
{
   wh = "id_mg_zam_obce_poz=" + SqlLiteral((object)kodkreskowy);
}

// An empty code clears the filter.
wh = Length(kodkreskowy) > 0? wh: "";

GridSelect("*", " produkcja.v_lista_ciec ", wh,"","","","numer,lporz");
GridFirstRec();
SetToolStripValue("PRO13","PRO13_kodkreskowy", "");
   }
 //---------------------------------------------------------------------------
public void A04()
   {
kodkreskowy = BarCode; 


if (StartsWith(kodkreskowy, "/"))
{
  Pola = SplitToTabl(kodkreskowy, "/");
  wh = "id_mg_zam_obce=" + SqlLiteral((object)Pola[1]);
}

if (!StartsWith(kodkreskowy, "/") && !StartsWith(kodkreskowy, "$")
   && !StartsWith(kodkreskowy, "%") && !StartsWith(kodkreskowy, "."))
{
   wh = "id_mg_zam_obce_poz=" + SqlLiteral((object)kodkreskowy);
}

wh = Length(kodkreskowy) > 0? wh: "";

GridSelect("*", " produkcja.v_lista_ciec ", wh,"","","","numer,lporz");
GridFirstRec();
SetToolStripValue("PRO13","PRO13_kodkreskowy", "");
   }
 //---------------------------------------------------------------------------
private static string SqlLiteral(object value)
   {
// Doubles embedded quotes, so O'K becomes 'O''K'.
return "'" + Convert.ToString(value).Replace("'", "''") + "'";
   }

}//class End
}//namespace End

/*
 * Releases a package: takes its id from the selected PRR06SPECADN row, or else the panel field,
 * calls kraty.palety_ocynkownia with 'delete' and then 'waga', refreshes the grids and runs
 * PRR06SPECAN step 40.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.F1.KratyFunkcje
{
  public class BPRR06SPECAN2:AlgorBase
  {
    /// <summary>
    /// Aktualizacja paczek i zwolnienie 
    /// </summary>
    public void A00()
    {
      T = ReadFieldPanel(new String[] { "PRR06SPECADN", "id" });
      T1 = ReadFieldMaster(new String[] { "id" });
      // A selected grid row wins over the panel's id value.
      st = GridSelRow("PRR06SPECADN");
      if (IsEmpty(st))
        st = ToString(T[0]);
      // zwolnienie pozycji 
      if (!IsEmpty(st))
      {
        SqlSetCommand("SELECT kraty.palety_ocynkownia('delete'::text,null::bigint,null::bigint, :id_kr_paczki::text, null::integer)");
        SqlAddParameter("id_kr_paczki", st);
        SqlOpenDml();
        // Passes the master id from T1[0] and one matching kr_wysylki_kontr id, or null if none
        // matches.
        SqlSetCommand("SELECT kraty.palety_ocynkownia('waga'::text,(select id from kraty.kr_wysylki_kontr where id_kr_wysylki=:id_kr_wysylki::bigint limit 1)::bigint,:id_kr_wysylki::bigint, :id_kr_paczki::text, null::integer)");
        SqlAddParameter("id_kr_wysylki", T1[0]);
        SqlAddParameter("id_kr_paczki", st);
        SqlOpenDml();
        // With a search value set, the search routine is rerun instead of a plain refresh.
        if (!IsEmpty(GetToolStripValue("PRR06SPECAN", "PRR06SPECAN_find")))
          RunAlgor("PRR06SPECAN_find", 5);
        else
          GridRefresh("PRR06SPECAN");
        GridRefresh("PRR06SPECADN");
      }
      // Runs even when no package id was found.
      PanelFocus("PRR06SPECA");
      RunAlgor("PRR06SPECAN", 40);
    }

  }
}

/*
 * Filters the v_kpr grid to rows with opera = '1' in the warehouse of the master's velsavik
 * record, narrowed by two toolbar search values, and fills the id_mg_kpr combo from the same view.
 * The master panel name picks the combo's label column and panel prefix.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
  public class KPRZEROP : AlgorBase
  {
    private dynamic pn1;

    public void A00()
    {
      // TGr[0] holds the velsavik id bound to :idd; TMag[0] then holds its warehouse.
      TGr = ReadFieldMaster(new string[] { "id_mg_velsavik" });
      s1 = @"
            		SELECT mag.magazyn
            		FROM mg_velsavik velsavik
            		JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id AND velsavik.id = :idd
            	";
      SqlSetCommand(s1);
      SqlAddParameter("idd", TGr[0]);
      SqlOpenQuery(0, null);
      TMag = ReadSelect(0);
      indeks = GetToolStripValue("SKPRKROPKI", "SKPRKROPKI_ind");
      nazwa = GetToolStripValue("SKPRKROPKI", "SKPRKROPKI_naz");
      // Filters match by regex (~*); with only a name given, nazwa2 is searched instead of nazwa.
      if (Length(indeks) > 0)
        if (Length(nazwa) > 0)
          wh = "opera = '1' and indek ~* '" + Quote(indeks) + "' and nazwa ~* '" + Quote(nazwa) + "' and magazyn = '" + Quote(TMag[0]) + "'";
        else
          wh = "opera = '1' and indek ~* '" + Quote(indeks) + "' and magazyn = '" + Quote(TMag[0]) + "'";
      else if (Length(nazwa) > 0)
        wh = "opera = '1' and nazwa2 ~* '" + Quote(nazwa) + "' and magazyn = '" + Quote(TMag[0]) + "'";
      else
        wh = "opera = '1' and magazyn = '" + Quote(TMag[0]) + "'";

      // Unlisted panel names fall back to MR01 and indek.
      pn = MasterPanelName();
      if (pn == "MR01SPEC")
      {
        pn1 = "MR01";
        pole = "indek";
      }
      else if (pn == "SR01POZ")
      {
        pn1 = "SR01";
        pole = "indek";
      }
      else if (pn == "SR02POZ")
      {
        pn1 = "SR02";
        pole = "nazwa2";
      }
      else
      {
        pn1 = "MR01";
        pole = "indek";
      }
      GridSelect("*", "v_kpr", wh, "", "", "", "magazyn, indek, id");
      sel = " select id as v, " + pole + " as k, id_mg_magazyny as \"|" + pn1 + ".id_mg_magazyny\" from v_kpr where opera = '1' ";
      GridSetComboSelectMaster("id_mg_kpr", sel);
    }

    /// <summary>
    /// Doubles single quotes so values fit inside SQL string literals.
    /// </summary>
    private static string Quote(object value)
    {
      return Convert.ToString(value).Replace("'", "''");
    }
  }
}

/*
 * Reads the master record's id_mg_velsavik and looks up its warehouse name, then fills a grid from
 * v_kpr with rows having opera '1', positive stan and that warehouse, optionally narrowed by two
 * toolbar filter values.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
  public class KPRSR03ZEROU : AlgorBase
  {
    public void A00()
    {
      this.TGr = (object) this.ReadFieldMaster(new string[1]{ "id_mg_velsavik" });
      this.s1 = (object) ("\r\n            \t\tSELECT mag.magazyn\r\n            \t\tFROM mg_velsavik velsavik\r\n            \t\tJOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id AND velsavik.id = :idd\r\n            \t");
      this.SqlSetCommand(this.s1);
      this.SqlAddParameter("idd", this.TGr[0]);
      this.SqlOpenQuery(0, (string) null);
      this.TMag = (object) (object[]) this.ReadSelect(0);
      this.indeks = this.GetToolStripValue("SKPRKROPKISR03", "SKPRKROPKISR03_ind");
      this.nazwa = this.GetToolStripValue("SKPRKROPKISR03", "SKPRKROPKISR03_naz");
      // Each non-empty filter adds a case-insensitive regex match (~*) on indek or nazwa2; with
      // both empty only the warehouse and stock conditions remain.
      if (this.Length(this.indeks) > 0)
      {
        if (this.Length(this.nazwa) > 0)
          this.wh = "opera = '1' and indek ~* '" + KPRSR03ZEROU.Quote(this.indeks) + "' and nazwa2 ~* '" + KPRSR03ZEROU.Quote(this.nazwa) + "' and magazyn = '" + KPRSR03ZEROU.Quote(this.TMag[0]) + "' and stan > 0";
        else
          this.wh = "opera = '1' and indek ~* '" + KPRSR03ZEROU.Quote(this.indeks) + "' and magazyn = '" + KPRSR03ZEROU.Quote(this.TMag[0]) + "' and stan > 0";
      }
      else if (this.Length(this.nazwa) > 0)
        this.wh = "opera = '1' and nazwa2 ~* '" + KPRSR03ZEROU.Quote(this.nazwa) + "' and magazyn = '" + KPRSR03ZEROU.Quote(this.TMag[0]) + "' and stan > 0";
      else
        this.wh = "opera = '1' and magazyn = '" + KPRSR03ZEROU.Quote(this.TMag[0]) + "' and stan > 0";
      this.GridSelect("*", "v_kpr", this.wh, "", "", "", "magazyn, indek, id");
      // The combo lists every v_kpr row with opera '1', with no warehouse or stock condition,
      // labelled as indek, a dash and nazwa2 (empty when null).
      this.sel = (object) " select id as v, indek||' - '||coalesce(nazwa2,'') as k, id_mg_magazyny as \"|SR03.id_mg_magazyny\" from v_kpr where opera = '1' ";
      this.GridSetComboSelectMaster("id_mg_kpr", this.sel);
    }

    /// <summary>
    /// Doubles single quotes so a value stays inside its SQL string literal, e.g. a'b becomes a''b;
    /// null becomes an empty string.
    /// </summary>
    private static string Quote(object value)
    {
      return value == null ? "" : value.ToString().Replace("'", "''");
    }
  }
}

/*
 * Filters the mg_slin grid to rows with statu false and the id_mg_aslin read from mg_magazyny for
 * the current id_mg_magazyny, optionally narrowed by two toolbar fields.
 */
namespace QualaTro.Algor.M1.CvMagazyn {

  public class MSLINKROPKI5_ind : AlgorBase {
    public void A05(){
      TGrid = ReadFieldMaster("id_mg_magazyny");

      // With no id there is nothing to look up, so the grid is left unchanged.
      if(IsEmpty(TGrid[0])) return;
      SqlSetCommand("\tSELECT id_mg_aslin FROM mg_magazyny WHERE id = :idd ", 0);
      SqlAddParameter("idd", TGrid[0]);
      SqlOpenQuery();
      TAslin = ReadSelect();
      
      indeks  = GetToolStripValue("MSLINKROPKI5", "MSLINKROPKI5_ind");
      nazwa   = GetToolStripValue("MSLINKROPKI5", "MSLINKROPKI5_naz");

      // A leading "+" makes the field count as empty, adding no condition.
      if (StartsWith(indeks, "+")) indeks = "";
      if (StartsWith(nazwa, "+"))  nazwa = "";

      indeks  = ReplaceAsci (indeks,   92, 0);
      nazwa = ReplaceAsci (nazwa,  92, 0);

      // Doubled quotes keep typed text inside the SQL literal.
      if (indeks != null) indeks = indeks.Replace("'", "''");
      if (nazwa != null)  nazwa = nazwa.Replace("'", "''");

      wh="";
      // "^" anchors indek at its start; nazwa matches anywhere, both case-insensitively, so "AB"
      // matches "ab12" but not "xab".
      if (Length(indeks) > 0) {
        if (Length(nazwa) > 0) {
          wh = "indek ~* '^" + indeks + "' and nazwa ~* '" + nazwa + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
        } else {
          wh = "indek ~* '^" + indeks + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
        }
      } else {
        if (Length(nazwa) > 0) {
          wh = "nazwa ~* '"+nazwa + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
        } else {
          wh = "statu = false and id_mg_aslin = " + ToString(TAslin[0]);
        }
      }

      pola     = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy";
      // Rows come sorted by indek.
      GridSelect(pola, "mg_slin", wh, "", "", "", "indek");
      GridFirstRec();
    }
  }
}

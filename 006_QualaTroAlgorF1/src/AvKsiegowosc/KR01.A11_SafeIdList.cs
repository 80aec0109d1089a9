/*
 * Checks whether the current accounting document may be deleted, setting result to false and
 * showing a message when it may not. A locked document is always refused. For idfirm "WPK", the
 * document, or every selected grid row, must also hold the highest ndowo in its register for that
 * year and month. SafeIdList turns the selection into an integer-only list that can be inlined
 * into SQL.
 */
using System;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
  /// <summary>
  /// AlgorA1 kr_DokumentListaVatD
  /// </summary>
public partial class KR01 : AlgorBase
{
  /// <summary>
  /// AlgorA1 kr_DokumentListaVatD A11
  /// </summary>
  public void A11()
  {
    
    //******************************************
    //**      Walidacja na poziomie bazy      **
    //******************************************
    T = (object[])ReadField("id", "id_sl_sd", "rok","mc","ndowo");

    // The query is true when bloka is set or lp_dz is filled; coalesce makes a null bloka count as
    // unlocked.
    SqlSetCommand(" select coalesce(bloka,false) or lp_dz is not null from ks_velsavik where id=:id",0); 
    SqlAddParameter("id", T[0]);
    SqlOpenQuery(0); 
    T6=(object[])ReadSelect(0);
    if(T6[0])
      {
      ShowM("Dokument zablokowany nie można usuwać.", "Komunikat", 0, 2);
      result=false;
      return;
      }
             
    if (idfirm == "WPK")
    {
      st = GridSelRow();
      // With no grid selection, the check falls back to the current record's id.
      if (IsEmpty(st))
      {
        st = ToString(T[0]);
      }

      if (SplitCount(st, ",") == 1)
      {
        SqlSetCommand(" SELECT exists (select id FROM ks_velsavik  WHERE id_sl_sd = :id_r and rok_kal=:r and mc_kal=:m  and ndowo>:nr) ");
        SqlAddParameter("id_r", T[1]);
        SqlAddParameter("r", T[2]);
        SqlAddParameter("m", T[3]);
        SqlAddParameter("nr", T[4]);
        SqlOpenQuery(0);
        var row = ReadSelect(0);
        if (row[0]) // jezeli po nim istnieje dokument, nie można usunąć
        {
          ShowM("Kasować można tylko ostatni dokument w tym rejestrze w tym mc", "Księgowość", 0, 3);
          result = false;
          return;
        }
      }
      else
      {
        // Register, year and month come from the current record and apply to the whole selection.
        // The selection passes only if nothing in that register and month has a higher ndowo than
        // the highest selected ndowo.
        s1 = "SELECT exists(select id FROM ks_velsavik  WHERE id_sl_sd = :id_r and rok_kal =:r and mc_kal =:m  and ndowo > (select max(ndowo) from ks_velsavik where id in (" + SafeIdList(st) + ")))";
        SqlSetCommand(s1);
        SqlAddParameter("id_r", T[1]);
        SqlAddParameter("r", T[2]);
        SqlAddParameter("m", T[3]);
        SqlOpenQuery(0);
        var row = ReadSelect(0);
        if (row[0]) // jezeli po nim istnieje dokument, nie można usunąć
        {
          ShowM("Kasować można tylko ostatni dokument w tym rejestrze w tym mc", "Księgowość", 0, 3);
          result = false;
          return;
        }
      }
    }
  }

  private static string SafeIdList(object ids)
  {
    var list = new StringBuilder();
    // Only parts that parse as long are kept, so "12, x,7" gives "12,7".
    foreach (var part in Convert.ToString(ids, CultureInfo.InvariantCulture).Split(','))
    {
      long id;
      if (long.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
      {
        if (list.Length > 0)
          list.Append(",");
        list.Append(id.ToString(CultureInfo.InvariantCulture));
      }
    }
    // When nothing parses, "null" is returned, so IN (null) matches no row.
    return list.Length > 0 ? list.ToString() : "null";
  }
}
}

/*
 * Copies a directory for each selected grid row, or for the current record when none is selected,
 * using old and new paths from a database function for each id, then refreshes a folder view.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
  public class BMR01SPECCOPYX : AlgorBase
  {
    public void A00()
    {
      T = ReadField((new string[] { "id" }));
      st = GridSelRow(("MR01SPEC"));
      if (IsEmpty(st))
      {
        // With no grid selection, the current record's id is used.
        st = ToString(T[0]);
      }
      if (!(IsEmpty(st)))
      {
        c = ",";
        // The selection is a comma-separated list of ids, so each id gets its own query and copy.
        TI = SplitToTabl(st, c);
        foreach (var n in TI)
        {
          SqlSetCommand(" SELECT sciezka_new, sciezka_old FROM kraty.kopiuj_atesty(:_id_mg_velsavik_pozycje::bigint, null::text, null::bigint) x (sciezka_new text, sciezka_old text)", 0);
          SqlAddParameter(("_id_mg_velsavik_pozycje"), ToInt(n));
          SqlOpenQuery();
          TS = ReadSelect();
          // TS[1] is sciezka_old and TS[0] is sciezka_new, so the copy goes from the old path to
          // the new one.
          CopyDirectory(TS[1], TS[0], false);
        }
        // Refreshes once, after every id has been copied.
        RefreshFolder(("MR01SPEC_FOLDER"));
      }
      return;
    }
  }
}

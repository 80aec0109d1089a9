/*
 * Starts a row's hanging once: if it has an id but no start date, reads the trawersa number, asks
 * for confirmation, then sets status, icolor and data_start, and refreshes the grid.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.OcFunkcje
{
  public class BOCR03START : AlgorBase
  {
    public void A00()
    {
      T = ReadField(new string[]{
          "id",
          "data_start",
          "data_koniec",
          "id_sl_trawersa"
        });
      // Rows without an id are skipped, and those already started are skipped too, so data_start
      // is never overwritten.
      if (!IsEmpty(T[0]))
      {
        if (IsEmpty(T[1]))
        {
          SqlSetCommand(" SELECT numer FROM ocynk.sl_trawersa WHERE id = :_id_sl_trawersa ");
          SqlAddParameterT<long>("_id_sl_trawersa", T[3]);
          SqlOpenQuery();
          TR = ReadSelect();
          y = ShowM("Czy zaznaczyć start podwieszania dla trawersy " + ToString(TR[0]) + " ?", "Ocynkownia", 4, 1);
          // The update runs only when ShowM returns 6.
          if (y == 6)
          {
            SqlSetCommand(" UPDATE ocynk.oc_podwieszanie SET status = 1, icolor = 8, data_start = now() WHERE id = :_id ");
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenDml();
            // Reloads OCR03 so the new status and colour appear.
            GridRefresh("OCR03", T[0]);
          }
        }
      }
    }
  }
}

/*
 * Records the start of unhanging for the current row. When the row has an id but no start date, it
 * looks up the crossbar number, asks for confirmation, then stamps status, colour and start time.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.OcFunkcje
{
  public class BOCR04START : AlgorBase
  {

    public void A00()
    {
      T = ReadField("id", "data_start", "data_koniec", "id_oc_podwieszanie");

      if (IsEmpty(T[0]))
        return;

      // A start date that is already set means the start was recorded, so nothing is asked or
      // updated.
      if (IsEmpty(T[1]))
      {
        SqlSetCommand(" SELECT s.numer FROM ocynk.sl_trawersa s JOIN ocynk.oc_podwieszanie p ON p.id_sl_trawersa = s.id WHERE p.id = :_id_oc_podwieszanie ");
        // The crossbar lookup is keyed by the fourth read field, the hanging id, not by the row
        // id.
        SqlAddParameterT<long>("_id_oc_podwieszanie", T[3]);
        SqlOpenQuery();
        TR = ReadSelect();
        y = ShowM("Czy zaznaczyć start odwieszania dla trawersy " + ToString(TR[0]) + " ?", "Ocynkownia", 4, 1);
        if (y == 6)
        {
          SqlSetCommand(" UPDATE ocynk.oc_odwieszanie SET status = 1, icolor = 8, data_start = now() WHERE id = :_id ");
          SqlAddParameterT<long>("_id", T[0]);
          SqlOpenDml();
          GridRefresh("OCR04", T[0]);
        }
      }
    }

  }
}

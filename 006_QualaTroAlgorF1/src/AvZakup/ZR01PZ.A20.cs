/*
 * Reads a document id from the ZR01PZ panel, looks up that document's opera value and swaps the
 * HideColumnPanel flags for two ZR01PZPOZ columns depending on it.
 */
using System.Windows.Forms;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.AvZakup
{
  public partial class ZR01PZ : AlgorBase
  {
    public void A20()
    {
      TD = ReadFieldPanel("ZR01PZ", "id_mg_dowody");
      id_velsavik = TD[0];
      // With an empty id nothing is queried, so both columns keep their current state.
      if (!IsEmpty(id_velsavik))
      {
        SqlSetCommand("SELECT opera FROM mg_dowody WHERE id = :_id ");
        SqlAddParameterT<long>("_id", id_velsavik);
        SqlOpenQuery();
        TD = ReadSelect();
        TName = Tabl("id_mg_slin");
        TName1 = Tabl("id_mg_kpr");
        // Only the exact text "2" takes this branch; any other opera value takes the other one.
        if ((TD[0]) == "2")
        {
          HideColumnPanel("ZR01PZPOZ", true, TName);
          HideColumnPanel("ZR01PZPOZ", false, TName1);
        }
        else
        {
          HideColumnPanel("ZR01PZPOZ", false, TName);
          HideColumnPanel("ZR01PZPOZ", true, TName1);
        }
      }
    }
  }
}

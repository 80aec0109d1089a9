/*
 * Calls modulf1.ks_struk_kont_lp for the id read from id_ks_plan_kont and refreshes the KA01C
 * grid; it also saves the toolbar year and sets combo pickers on that grid.
 */
using System.Windows.Forms;
using System.Data.Common;
using QualaTro.Algor;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1
{
  namespace AvKsiegowosc
  {
    public class KA01C : AlgorBase
    {
      public void A10()
      {
        Tid = ReadField2("id_ks_plan_kont");
        SqlSetCommand(" select modulf1.ks_struk_kont_lp(:_id::int8)");
        // Only the first element of Tid is bound to _id, which the SQL casts to int8.
        SqlAddParameter("_id", Tid[0]);
        SqlOpenDml();
        GridRefresh("KA01C");
      }

      public void A13()
      {
        // Saves the toolbar's KA01C_rok value under the view key :KA01C_rok.
        SaveView(":KA01C_rok", GetToolStripValue("KA01C", "KA01C_rok"));
        GridSetComboSelectPanel("KA01C", "id_ks_plan_kont");
        GridSetComboSelectPanel("KA01C", "id_sl_subanal2");
        GridSetComboSelectPanel("KA01C", "id_sl_anal");

      }
    }
  }
}

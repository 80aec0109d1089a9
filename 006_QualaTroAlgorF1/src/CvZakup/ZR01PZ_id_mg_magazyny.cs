/*
 * Looks up the operation code of the document picked in the ZR01PZ toolbar and uses it to choose
 * which of two columns of the ZR01PZPOZ panel to hide.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.CvZakup
{
    public class ZR01PZ_id_mg_magazyny : AlgorBase
    {
        public void A07()
        {
            ReloadComboData("ZR01PZ_id_mg_dowody");
            id_velsavik = GetToolStripValue("ZR01PZ", "ZR01PZ_id_mg_dowody");
            // The query selects the single opera column, so its value arrives in TD[0].
            SqlSetCommand(" SELECT opera FROM mg_dowody WHERE id = :_id ",0);
            SqlAddParameterT<long>("_id", id_velsavik);
            SqlOpenQuery(0, null);
            TD = ReadSelect(0);
            TName = Tabl("id_mg_slin");
            TName1 = Tabl("id_mg_kpr");
            // Only code "2" hides id_mg_slin and shows id_mg_kpr; every other code swaps the two
            // flags.
            if (TD[0] == "2")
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

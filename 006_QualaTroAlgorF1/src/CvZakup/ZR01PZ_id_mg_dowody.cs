/*
 * Reads the opera value of the mg_dowody record picked in the ZR01PZ tool strip and, based on it,
 * sets which of two columns in the ZR01PZPOZ panel is hidden.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.CvZakup
{
    public class ZR01PZ_id_mg_dowody : AlgorBase
    {
        public void A07()
        {
            id_velsavik = GetToolStripValue("ZR01PZ", "ZR01PZ_id_mg_dowody");
            SqlSetCommand(@" SELECT opera FROM mg_dowody WHERE id = :_id ");
            SqlAddParameterT<long>("_id", id_velsavik);
            SqlOpenQuery();
            TD = ReadSelect();
            TName = Tabl("id_mg_slin");
            TName1 = Tabl("id_mg_kpr");
            // If opera is "2", id_mg_slin gets true and id_mg_kpr gets false; any other value
            // swaps the two flags.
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

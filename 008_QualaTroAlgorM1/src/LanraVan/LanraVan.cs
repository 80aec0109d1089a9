/*
 * Two panel handlers each read a field and, depending on its first value, either show a column and
 * move the current cell into it, or hide that column: typ_kalk drives kwota, and typ_kalk_k drives
 * kwota_k.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01_typ_kalk : AlgorBase
    {
        public void A77()
        {
            T = (object[])ReadField2("typ_kalk");
            if ((T[0] == 1) || (T[0] == 3))
            {
                HideColumn("kwota", false);
                // Moving the current cell here only after the column is unhidden puts it in a
                // visible column.
                PanelSetCurrentCell("kwota");
            }
            else
            { HideColumn("kwota", true); }
        }
    }

    public class PRR01_typ_kalk_k : AlgorBase
    {
        public void A77()
        {
            // This runs the same steps as PRR01_typ_kalk.A77, with the _k field and column.
            T = (object[])ReadField2("typ_kalk_k");
            if ((T[0] == 1) || (T[0] == 3))
            {
                HideColumn("kwota_k", false);
                PanelSetCurrentCell("kwota_k");
            }
            else
            { HideColumn("kwota_k", true); }
        }
    }
}

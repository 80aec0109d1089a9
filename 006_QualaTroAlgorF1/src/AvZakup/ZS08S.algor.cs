/*
 * A01 hides three kwota_an_w columns based on a single-value query against ks_umowy_rej. A02
 * refreshes the ZS08 grid. A06 and A11 cancel editing and deletion by showing a message and
 * setting result to false whenever id_ks_velsavik is non-empty.
 */
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.AvZakup
{
    public class ZS08S : AlgorBase
    {
        public void A01()
        {
            R = ReadFieldMaster("id_ks_umowy_rej", "id");
            SqlSetCommand("SELECT not waluta FROM ks_umowy_rej WHERE id=:_id");
            // The :_id parameter is bound to the first value returned by ReadFieldMaster.
            SqlAddParameter("_id", R[0]);
            SqlOpenQuery();
            TD = ReadSelect();
            // The first value returned by the query is the hide flag for every column below.
            HideColumn("kwota_an_w_n", TD[0]);
            HideColumn("kwota_an_w_v", TD[0]);
            HideColumn("kwota_an_w", TD[0]);
        }

        public void A02()
        {
            GridRefresh("ZS08");
        }

        public void A06()
        {
            T = ReadField("id_ks_velsavik");
            if (!IsEmpty(T[0]))
            {
                ShowM("Nie można poprawiać umowy. Umowa zaksięgowana.", "Umowy", 0, 2);
                result = false;
            }
        }

        public void A09()
        {
            T = ReadField2("kwota_an_n", "kwota_an_v", "kwota_an_w_n", "kwota_an_w_v");
        }

        /// <summary>
        /// Deletion follows the same rule as editing: a non-empty id_ks_velsavik cancels it.
        /// </summary>
        public void A11()
        {
            T = ReadField("id_ks_velsavik");
            if (!IsEmpty(T[0]))
            {
                ShowM("Nie można usuwać umowy. Umowa zaksięgowana.", "Umowy", 0, 2);
                result = false;
            }
        }
    }
}

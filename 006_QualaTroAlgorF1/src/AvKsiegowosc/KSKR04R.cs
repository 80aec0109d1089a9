/*
 * Calls a transaction-state function for the master record's id and refreshes the KSKR04R grid,
 * then shows the currency columns only when the master has a currency id.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KSKR04R : AlgorBase
    {
        public void A01()
        {
            T = ReadFieldMaster("id_kontr_perso", "id_ks_waluta");
            if (!IsEmpty(T[0]))
            {
                // Skipped when the id is empty, so the grid is not refreshed either.
                SqlSetCommand(" SELECT iksys.stan_transakcji_kontr(:_id::int8) ");
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenDml();
                GridRefresh("KSKR04R");
            }
            if (IsEmpty(T[1])) 
            {
                HideColumn("id_ks_waluta", true);
                HideColumn("kwotaw", true);
            }
            else
            {
                HideColumn("id_ks_waluta", false);
                HideColumn("kwotaw", false);
            }
        }
    }
}

/*
 * Runs a database status function for the kontr_perso row linked to the master id with kp 'K',
 * only when that id is non-empty, then refreshes the grid and counters.
 */
using System.Linq;
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KS01RB : AlgorBase
    {
        public void A01()
        {
            T = (object[])ReadFieldMaster("id");
            if (!IsEmpty(T[0]))
            {	
				SqlSetCommand(" SELECT iksys.stan_transakcji_kontr((select id from kontr_perso where id_kontr=:_id::int8 and kp='K')) ",0);
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenDml();
            }
            GridRefresh("KS01RB");
            RefreshCounters();
        }

    }
}

/*
 * Passes the selected row's id_ks_plan_kont to iksys.plan_kont_renumeracja as a bigint, then
 * refreshes grid KA01A.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKA01A1 : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id_ks_plan_kont");

            SqlSetCommand(" SELECT iksys.plan_kont_renumeracja(:id::bigint) ");
            SqlAddParameterT<long>("id",T[0]);
            SqlOpenDml();
            GridRefresh("KA01A");        		  
        }
    }
}

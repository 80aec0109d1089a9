/*
 * When a record's id_sl_sd differs from its old value, derives ndowo through iksys.ks_ndowo,
 * copies koszty from the matching sl_sd row, assigns the next pozyc and saves all three.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KR04RAP_id_sl_sd : AlgorBase
    {
        public void A03()
        {
            T = ReadField("id_sl_sd", "id_ks_kasa", "id", "ndowo");
            TO = ReadFieldOld("id_sl_sd");
            // The database function takes id_sl_sd, id_ks_kasa and id, plus 'K' as a fixed
            // argument; its first column becomes TN[0].
            SqlSetCommand(@" SELECT iksys.ks_ndowo(:_id_sl_sd::int8,:_id_ks_kasa::int8,:id_users_mc,'K'::varchar,:id::int8)"); 
            SqlAddParameter("_id_sl_sd", T[0]);
            SqlAddParameter("_id_ks_kasa", T[1]);
            SqlAddParameter("id", T[2]);
            SqlOpenQuery();
            TN = ReadSelect();
            SqlSetCommand(@" SELECT koszty FROM sl_sd WHERE id=:id_sl_sd ");
            SqlAddParameter("id_sl_sd", T[0]);
            SqlOpenQuery();
            TK = ReadSelect();
            // Takes the highest pozyc among other rows with the same id_ks_kasa, id_sl_sd and new
            // ndowo, plus one; id<>:id skips this row, and coalesce gives 1 when none match.
            s1 = @"select coalesce(max(pozyc),0)+1 
                   from ks_kasa_poz 
                   where id_ks_kasa = :id_ks_kasa and id_sl_sd=:id_sl_sd and ndowo=:ndowo and id<>:id
            		";
            SqlSetCommand(s1);
            SqlAddParameter("id_sl_sd", T[0]);
            SqlAddParameter("id_ks_kasa", T[1]);
            SqlAddParameter("id", T[2]);
            SqlAddParameter("ndowo", TN[0]);
            SqlOpenQuery();
            TP = ReadSelect();
            // The lookups above run every time, but saving happens only when id_sl_sd changed.
            if (!Equals(TO[0], T[0]))
            {
                SaveField("ndowo", TN[0], "koszty", TK[0], "pozyc", TP[0]);
            }
        }
    }
}

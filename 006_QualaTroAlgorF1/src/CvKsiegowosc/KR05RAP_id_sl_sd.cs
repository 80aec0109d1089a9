/*
 * Assigns a bank row its ndowo from iksys.ks_ndowo, then its next position number and pozrap among
 * rows sharing bank, id_sl_sd and ndowo, plus koszty from sl_sd. The queries run in order because
 * each feeds the next.
 */
namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KR05RAP_id_sl_sd : AlgorBase
    {
        public void A03()
        {
            T = ReadField("id_sl_sd", "id_ks_bank", "id", "ndowo");
            TO = ReadFieldOld("id_sl_sd");
            SqlSetCommand("select iksys.ks_ndowo(:_id_sl_sd::int8,:_id_ks_kasa::int8,:id_users_mc::int8,'B'::varchar,:id::int8)");
            SqlAddParameter("_id_sl_sd", T[0]);
            SqlAddParameter("_id_ks_kasa", T[1]);
            SqlAddParameter("id", T[2]);
            SqlOpenQuery();
            TN = ReadSelect();
            // Skipping the row's own id keeps it out of the count; with no other matching rows
            // pozyc is 0+1 = 1.
            s1 = @" select coalesce(max(pozyc),0)+1,max(pozrap) 
                    from ks_bank_poz
            		where id_ks_bank = :id_ks_bank and id_sl_sd=:id_sl_sd and ndowo=:ndowo and id<>:_id
            		";
            SqlSetCommand(s1);
            SqlAddParameter("id_sl_sd", T[0]);
            SqlAddParameter("id_ks_bank", T[1]);
            SqlAddParameter("_id", T[2]);
            SqlAddParameter("ndowo", TN[0]);
            SqlOpenQuery();
            TP = ReadSelect();
            SqlSetCommand(@" select koszty from sl_sd where id=:id_sl_sd ");
            SqlAddParameter("id_sl_sd", T[0]);
            SqlOpenQuery();
            TK = ReadSelect();
            // ndowo, koszty and pozyc are written only when id_sl_sd differs from its previous
            // value.
            if (!Equals(TO[0], T[0]))
            {
                SaveField("ndowo", TN[0], "koszty", TK[0], "pozyc", TP[0]);
            }
            // Above 1, other rows share this group, so their highest pozrap is reused.
            if (TP[0] > 1)
            {
                SaveField("pozrap",TP[1]);

            }

        }
    }
}

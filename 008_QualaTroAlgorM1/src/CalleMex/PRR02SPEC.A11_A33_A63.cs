/*
 * A11 sets result to false when the master status is positive and kraty.kr_paczki_spec already
 * references this record's id, while A63 chooses which price columns to show by whether the master
 * has a currency id.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public partial class PRR02SPEC : AlgorBase
    {
        public void A11()
        {
            T = ReadFieldMaster2("status");
            if (T[0] > 0)
            {
                Tid = ReadField("id");
                SqlSetCommand( @" SELECT exists( SELECT id FROM kraty.kr_paczki_spec WHERE id_kr_zlec_spec=:_id_kr_zlec_spec ) ");
                SqlAddParameterT<long>( "_id_kr_zlec_spec", Tid[0]);
                SqlOpenQuery();
                TL = ReadSelect();
                // Nothing here sets result to true, so when no linked row exists result keeps
                // whatever value it already had.
                if (TL[0] == true)
                {
                    result = false;
                }
            }

        }
        public void A33()
        {
        }
        public void A63()
        {
            IDW = ReadFieldMaster("id_ks_waluta");
            // With no currency id the _wal columns get true and the plain price columns get false;
            // otherwise the flags swap.
            if (IsEmpty(IDW[0]))
            {
                HideColumn("cena_wyl", false);
                HideColumn("cena_wyl_wal", true);
                HideColumn("cena_umowa", false);
                HideColumn("cena_umowa_wal", true);
            }
            else
            {
                HideColumn("cena_wyl", true);
                HideColumn("cena_wyl_wal", false);
                HideColumn("cena_umowa", true);
                HideColumn("cena_umowa_wal", false);
            }
        }
    }
}

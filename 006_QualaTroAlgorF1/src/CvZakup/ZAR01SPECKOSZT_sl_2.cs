/*
 * Builds the debit account for a record in the data layer. It reads the register id from the
 * master-master record, the ldekr value from the master record, and sl_1, sl_2 and id_ks_faz_poz
 * from the current record. It looks up the register name, then passes all of these to
 * mg.replace_konto.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.CvZakup
{
    public class ZAR01SPECKOSZT_sl_2 : AlgorBase
    {
        public void A03()
        {
            
            DMM = ReadFieldMasterMaster("id_ks_rejestry");
            DM = ReadFieldMaster("ldekr");
            DP = ReadField("sl_1", "sl_2", "id_ks_faz_poz");
            lp = 0;
            // lp starts at 0 and becomes 1 only after an account has been saved into konto_wn.
            if ( lp == 0)
            {
                if (!IsEmpty(DMM[0]))
                {
                    SqlSetCommand(@" SELECT rejestr FROM ks_rejestry WHERE id=:_id_rej "); // warstwa danych
                    SqlAddParameter("_id_rej", DMM[0]);
                    SqlOpenQuery();
                    TREJ = ReadSelect();
                    if (!IsEmpty(DM[0]))
                    {
                        SqlSetCommand(@" SELECT mg.replace_konto(:_sl_1::character varying, :_sl_2::character varying, :_ldekr::character varying, :_tdekr::character varying, :_id_poz::bigint) "); // warstwa danych
                        // An empty sl_1 or sl_2 is sent through SqlAddParameterT<long> with NULL
                        // rather than as the field value.
                        if (IsEmpty(DP[0]))
                        {
                            SqlAddParameterT<long>("_sl_1", NULL);
                        }
                        else
                        {
                            SqlAddParameter("_sl_1", DP[0]);
                        }

                        if (IsEmpty(DP[1]))
                        {
                            SqlAddParameterT<long>("_sl_2", NULL);
                        }
                        else
                        {
                            SqlAddParameter("_sl_2", DP[1]);
                        }
                        SqlAddParameter("_ldekr", DM[0]);

                        // TREJ[0] is the register name from the first query and is passed as
                        // _tdekr.
                        SqlAddParameter("_tdekr", TREJ[0]);

                        SqlAddParameter("_id_poz", DP[2]);
                        SqlOpenQuery();
                        TKonto = ReadSelect();
                        // konto_wn is written only when a row came back with a non-empty first
                        // column; otherwise konto_wn is not touched and lp stays 0.
                        if (IsSelect)
                        {
                           if (TKonto[0] != "")
                           {
                            sp = ToString(TKonto[0]);
                            SaveField("konto_wn", sp);
                            lp = 1;
                           }
                        }
                    }
                }
            }
        }
    }
}

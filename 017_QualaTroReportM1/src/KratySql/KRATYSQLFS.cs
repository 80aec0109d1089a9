/*
 * Writes one kraty_faktury row from the values in t, updating the row whose id_poz_old equals t[2]
 * or inserting a new one when there is none. A63 first fills KP from a contractor lookup by t[8]
 * and, when that succeeds and t[18] is set, fills UM from a contract lookup; every failed or
 * skipped lookup falls back to Tabl values. It then picks s_update or s_insert, maps t[13] through
 * the VAT table, binds every column and runs the statement.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratySql
{
    public partial class KRATYSQLFS : ReportBase
    {
        dynamic zzz;
        public void A63()
        {
            // An empty t[8] skips both lookups.
            if (t[8] == "")
            {
                KP = Tabl(NULL);
                UM = Tabl(0);
                UM = Tabl(NULL);
            }
            else
            {
                // Only kp='K' rows of the contractor whose nip equals t[8] match; KP[0] is later
                // bound as id_kontr_perso.
                SqlSetCommand("select kp.id from kontr_perso kp join kontr k on k.id=kp.id_kontr where kp.kp='K' and k.nip=:nip ");
                SqlAddParameterT<string>("nip", t[8]);
                SqlOpenQuery(4);

                KP = ReadSelect(4);

                if (!IsSelect)
                {
                    KP = Tabl(0);
                    UM = Tabl(0);
                    UM = Tabl(NULL);
                }
                else
                {
                    if (t[18] != "")
                    {
                        // Contract numbers are compared case-insensitively, and rows with blokada
                        // 'true' are skipped.
                        SqlSetCommand("select id from ks_umowy where id_kontr_perso=:_id_kp and blokada<>'true' and upper(nr_umowy)=upper(:_nr_um) ");

                        SqlAddParameterT<long>("_id_kp", KP[0]);
                        SqlAddParameterT<string>("_nr_um", t[18]);
                        SqlAddParameter("rok_kal", t[0]);
                        SqlOpenQuery(14);

                        UM = ReadSelect(14);

                        if (!IsSelect)
                        {
                            UM = Tabl(0);
                            UM = Tabl(NULL);
                        }
                    }
                    else
                    {
                        UM = Tabl(0);
                        UM = Tabl(NULL);
                    }
                }
            }

            // Keying on id_poz_old means a second run with the same t[2] updates the row instead
            // of adding a duplicate.
            SqlSetCommand("SELECT id FROM kraty_faktury where id_poz_old=:id_poz_old ");
            SqlAddParameter("id_poz_old", t[2]);
            SqlOpenQuery(6);

            TK = ReadSelect(6);
            if (IsSelect)
            {
                // Only the update gets an id, taken from TK[0].
                SqlSetCommand(s_update);
                SqlAddParameter("id", TK[0]);
            }
            else
            {
                SqlSetCommand(s_insert);
            }

            // Entries are read from 1 to r inclusive. If t[13] is "A" and an entry's column 3
            // holds "A", t[13] becomes that entry's column 2; with no match it keeps its input
            // value.
            r = DTVCount("VAT");
            var stVatIn = t[13];

            for (int i = 1; i <= r; i++)
            {
                keyV = DTVReadKeyV("VAT", i);

                DTVRead("VAT", keyV, 4);

                var stVat = DTVRead("VAT", keyV, 3);
                var kwVat = DTVRead("VAT", keyV, 2);

                // t[13] is overwritten in place, but entries are matched against the original
                // code, so an already translated value is never translated a second time.
                if (stVat == stVatIn)
                {
                    t[13] = kwVat;
                }
            }

            zzz = 1;

            // These parameters go to the update or insert command set above, since no other
            // SqlSetCommand runs after it.
            SqlAddParameterT<long>("rok_kal", t[0]);
            SqlAddParameterT<long>("mc_kal", t[1]);
            SqlAddParameterT<long>("id_poz_old", t[2]);
            SqlAddParameterT<long>("nr_fakt", t[3]);
            SqlAddParameterT<long>("zlecenie", t[4]);
            SqlAddParameterT<bool>("oferta", t[5]);
            SqlAddParameterT<bool>("wcisk_zgrz", t[6]);
            SqlAddParameterT<long>("rok_fakt", t[7]);
            SqlAddParameterT<long>("id_kontr_perso", KP[0]);
            SqlAddParameterT<DateTime>("data_wyst", t[9]);
            SqlAddParameterT<DateTime>("data_sprz", t[10]);
            SqlAddParameterT<DateTime>("term_plat", t[11]);
            SqlAddParameterT<string>("opis", t[12]);
            SqlAddParameterT<long>("st_vat", t[13]);
            SqlAddParameterT<long>("ilosc", t[14]);
            SqlAddParameterT<decimal>("wartosc", t[15]);
            SqlAddParameterT<long>("id_sl_sd", id_sl_sd);
            SqlAddParameterT<long>("id_ks_umowy", UM[0]);

            SqlOpenDml();
        }
    }
}

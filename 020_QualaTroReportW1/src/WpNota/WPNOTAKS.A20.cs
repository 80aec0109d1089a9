/*
 * Writes one accounting note for the current document into the database. While fl_del is false,
 * the mg.delsd and iksys.moduly_noty calls run, and the flag then keeps them from running again.
 * Every call looks up a header row with s1_ksdow. If a row is found, it inserts the header through
 * s2_ksdow and one line through s2_dekret for each row of the keyT table whose amount is non-zero.
 * It then calls modulf1.zsz_ks_velsavik on the header id. If no row is found, it shows a message
 * instead.
 */
using QualaTro.Algor;
using System;


namespace QualaTro.Report.W1.WpNota
{
    public partial class WPNOTAKS : ReportBase
    {
        // program
        public void A20()
        {
            // Setting the flag before the calls means a failure in them still stops them from
            // being attempted again on a later call.
            if(!fl_del){
                fl_del = true;
                SqlSetCommand("SELECT mg.delsd(:a_rok::int2,:a_mc::int2,:_ksiegi::int2,:_id_sl_sd::int8)");
                SqlAddParameter("a_rok",arok_f);
                SqlAddParameter("a_mc",amc_f);
                SqlAddParameter("_ksiegi",ksiegia);
                SqlAddParameter("_id_sl_sd",tt[13]);
                SqlOpenDml();
                // uwaga ksiegi do kalendarza nie zawszą jest takie jak dokumentów
                SqlSetCommand("  select iksys.moduly_noty('W1'::text, :_rok_kal::int2, :_ksiegi::int2, :_mc_kal::int2);");
                SqlAddParameter("_rok_kal",arok_kal);
                SqlAddParameter("_mc_kal",amc_kal);
                SqlAddParameter("_ksiegi",ksiegi);
                SqlOpenDml();
            }
            // Reset so ndowo stays 0 when the lookup below finds no row.
            ndowo = 0;
            SqlSetCommand(s1_ksdow);
            SqlAddParameter("a_rok",arok_f);
            SqlAddParameter("a_mc",amc_f);
            SqlAddParameter("_id_sl_sd",tt[13]);
            SqlOpenQuery(4);
            // Columns used later: [0] the id passed as id_ks_velsavik, [1] ndowo, [2] koszty, [3]
            // id_ks_oddzial.
            T_KSDOW = ReadSelect(4);

            if(IsSelect){
                if(!IsEmpty(opis)){
                    // Cuts opis to at most 100 characters; the same cut value goes to the header
                    // and every line.
                    opis = Substring(opis, 0, 100);
                }
                ndowo = T_KSDOW[1];
                SqlSetCommand(s2_ksdow);
                SqlAddParameter("ks",ksiegi);
                SqlAddParameter("id_ks_velsavik",T_KSDOW[0]);
                SqlAddParameter("rok1",arok_f);
                SqlAddParameter("mc1",amc_f);
                SqlAddParameter("rok_kal1",arok_kal);
                SqlAddParameter("mc_kal1",amc_kal);
                SqlAddParameter("id_ks_oddzial",T_KSDOW[3]);
                SqlAddParameter("id_sl_sd",tt[13]);
                SqlAddParameter("ndowo",T_KSDOW[1]);
                SqlAddParameter("nr_dowodu",nr_f);
                SqlAddParameterT<DateTime>("d_dowodu",d_data);
                SqlAddParameterT<DateTime>("d_sprzedazy",d_data);
                SqlAddParameter("opis",opis);
                SqlAddParameter("koszty",T_KSDOW[2]);
                // b is 1 only when tt[15] is non-zero and tt[6] is true, e.g. tt[15]=42 and
                // tt[6]=true give 1*1=1, while tt[15]=0 gives 0 whatever tt[6] is.
                b = (tt[15]==0 ? 0 : 1) * (tt[6] ? 1 : 0);
                if(b==1){
                    SqlAddParameter("zlepr",tt[11]);
                    SqlAddParameterT<long>("id_kontr_perso",tt[15]);
                }else{
                    SqlAddParameter("zlepr","");
                    SqlAddParameterT<long>("id_kontr_perso",NULL);
                }
                SqlOpenDml();
                // lp numbers only the lines actually written, so lporz stays consecutive even when
                // rows are skipped.
                lp = 0;
                
                for(int i=1; i<=r; i++){
                    keyV=DTVReadKeyV(keyT,i);
                    tab=DTVTabl(keyT,keyV);       //koszty
                    // Rows with a zero amount in tab[5] are skipped; for amounts 10, 0, 5 the
                    // lines get lporz 1 and 2.
                    b = tab[5]==0m ? 1 : 0;
                    if(b!=1){
                        lp += 1;
                        SqlSetCommand(s2_dekret);
                        SqlAddParameter("id_ks_velsavik",T_KSDOW[0]);
                        SqlAddParameter("rok1",arok_f);
                        SqlAddParameter("mc1",amc_f);
                        SqlAddParameter("rok_kal1",arok_kal);
                        SqlAddParameter("mc_kal1",amc_kal);
                        SqlAddParameter("id_ks_oddzial",T_KSDOW[3]);
                        SqlAddParameter("id_sl_sd",tt[13]);
                        SqlAddParameter("ndowo",T_KSDOW[1]);
                        SqlAddParameter("lporz",lp);
                        SqlAddParameter("nr_dowodu",nr_f);
                        SqlAddParameterT<DateTime>("d_dowodu",d_data);
                        SqlAddParameterT<DateTime>("d_sprzedazy",d_data);
                        SqlAddParameter("opis",opis);
                        SqlAddParameter("koszty",T_KSDOW[2]);
                        SqlAddParameter("opera",ToInt(tab[2]));
                        SqlAddParameter("konto",tab[3]);
                        SqlAddParameter("kwota",tab[5]);
                        SqlOpenDml();
                    }
                }
                
                // Runs after the header and all lines are inserted, using the header id from
                // T_KSDOW[0] and the date d_ksi.
                SqlSetCommand("SELECT modulf1.zsz_ks_velsavik(:id_ks_velsavik::int8,1::int2,:_d::date)");
                SqlAddParameter("id_ks_velsavik",T_KSDOW[0]);
                SqlAddParameterT<DateTime>("_d",d_ksi);
                SqlOpenDml();
            }else{
                // Reached when s1_ksdow returns no row; nothing is written, and the message names
                // the document number nr_f.
                ShowM("Dokument "+nr_f+" nie został zaksięgowany. Sprawdź deklaracje SD","Dopisanie noty księgowej z dowodów magazynowych");
            }
            
        
        }
    }
}

/*
 * Shows or hides grid columns according to the document type's opera code, prefills fields for
 * some types, and checks whether documents may be added, edited or deleted. A01 shapes the grid
 * and A05 fills id_st_zrodla and old_nrinw for the types that A01 hides them from. A04, A06, A09
 * and A11 refuse an action by showing a message and setting result to false. Every database step
 * runs in the same order: set the command, add its parameters, open the query, then read the row.
 * Results go into inherited fields such as R, VELSAVIK, DN, DO and T, and each method assigns them
 * before it reads them.
 */
using System.Linq;

namespace QualaTro.Algor.S1.AvSrodki
{
    public class TR01DS : AlgorBase
    {
        /// <summary>
        /// Refreshes the grid and counters and looks up the opera code for the master's
        /// id_st_typdow. It then sets the visibility of 21 columns: each branch hides single
        /// columns directly, and the flags wal, kon and zm each hide a whole group at the end.
        /// </summary>
        public void A01()
        {
            GridRefresh("TR01DS");
            RefreshCounters();
            R = ReadFieldMaster(new string[] { "id_st_typdow" });
            SqlSetCommand("select opera from st_typdow where id=:_id");
            SqlAddParameter("_id", R[0]);
            SqlOpenQuery();
            // VELSAVIK[0] holds the opera code, and every type test below compares only this first
            // value.
            VELSAVIK = ReadSelect(0);
            wal = false;
            kon = false;
            zm = false;
            if (VELSAVIK[0] == "MT" || VELSAVIK[0] == "MO")
            {
                HideColumn("id_st_zrodla", false);
                HideColumn("b_wartosc", false);
                HideColumn("p_wartosc", false);
                HideColumn("b_umorzenie", false);
                HideColumn("p_umorzenie", false);
                wal = true;
                kon = true;
                zm = true;
            }
            // Calls HideColumn with false on all 21 columns that later code may hide, then clears
            // the three flags, so every type's choices start from the same baseline.
            HideColumn("id_st_zrodla", false);
            HideColumn("b_wartosc", false);
            HideColumn("p_wartosc", false);
            HideColumn("b_umorzenie", false);
            HideColumn("p_umorzenie", false);
            HideColumn("p_zm_wspml", false);
            HideColumn("b_zm_wspml", false);
            HideColumn("b_zm_stawka", false);
            HideColumn("p_zm_stawka", false);
            HideColumn("zm_nrinw", false);
            HideColumn("old_nrinw", false);
            HideColumn("b_konto_w", false);
            HideColumn("p_konto_w", false);
            HideColumn("b_konto_u", false);
            HideColumn("p_konto_u", false);
            HideColumn("id_ks_waluta", false);
            HideColumn("data_kurs", false);
            HideColumn("nr_tabeli", false);
            HideColumn("kurs", false);
            HideColumn("b_wartoscw", false);
            HideColumn("p_wartoscw", false);
            wal = false;
            kon = false;
            zm = false;
             // BO, DO, PK and PKS set only zm, so only the six change columns are hidden. OT, LT
             // and LTA also hide the umorzenie pair, and RAT also hides the wartosc pair.
             if (VELSAVIK[0] == "BO" )
            {
             zm = true;   
            }
             else 
             {
                 if (VELSAVIK[0] == "DO")
                 {
                     zm = true;
                 }
                 else
                 {
                     if (VELSAVIK[0] == "OT")
                     {
                         zm = true;
                         HideColumn("b_umorzenie");
                         HideColumn("p_umorzenie");
                        
                     }
                     else
                     {
                         if (VELSAVIK[0] == "PK" || VELSAVIK[0] == "PKS")
                         {
                             zm = true;
                         }
                         else
                         {
                             if (VELSAVIK[0] == "RAT")
                             {
                                 zm = true;
                                 HideColumn("b_wartosc");
                                 HideColumn("p_wartosc");
                             }
                             else
                             {
                                 if (VELSAVIK[0] == "LT" || VELSAVIK[0] == "LTA") 
                                 {
                                     zm = true;
                                     HideColumn("b_umorzenie");
                                     HideColumn("p_umorzenie");
                                 }
                                 else
                                 {
                                  // LTC sets wal and zm, hiding the six currency columns and the
                                  // six change columns while the wartosc, umorzenie, zrodla and
                                  // konto columns stay at the baseline.
                                  if (VELSAVIK[0] == "LTC")
                                  {
                                      wal = true;
                                      zm = true;
                                  }
                                  else
                                  {
                                     // MP, MA and ZN each hide id_st_zrodla and the wartosc and
                                     // umorzenie pairs, and they set only wal. Each keeps exactly
                                     // one set of change columns visible: MP keeps the zm_wspml
                                     // pair, MA keeps the zm_stawka pair, and ZN keeps zm_nrinw
                                     // and old_nrinw.
                                     if (VELSAVIK[0] == "MP")
                                     {
                                         wal = true;
                                         HideColumn("id_st_zrodla");
                                         HideColumn("b_wartosc");
                                         HideColumn("p_wartosc");
                                         HideColumn("b_umorzenie");
                                         HideColumn("p_umorzenie");
                                         HideColumn("b_zm_stawka");
                                         HideColumn("p_zm_stawka");
                                         HideColumn("zm_nrinw");
                                         HideColumn("old_nrinw");
                                     }
                                     else
                                     {
                                      if (VELSAVIK[0] == "MA")
                                      {
                                          wal = true;
                                          HideColumn("id_st_zrodla");
                                          HideColumn("b_wartosc");
                                          HideColumn("p_wartosc");
                                          HideColumn("b_umorzenie");
                                          HideColumn("p_umorzenie");
                                          HideColumn("zm_nrinw");
                                          HideColumn("old_nrinw");
                                          HideColumn("p_zm_wspml");
                                          HideColumn("b_zm_wspml");
                                      }
                                      else
                                      {
                                        if (VELSAVIK[0] == "ZN")
                                        {
                                            wal = true;
                                            HideColumn("id_st_zrodla");
                                            HideColumn("b_wartosc");
                                            HideColumn("p_wartosc");
                                            HideColumn("b_umorzenie");
                                            HideColumn("p_umorzenie");
                                            HideColumn("p_zm_wspml");
                                            HideColumn("b_zm_wspml");
                                            HideColumn("b_zm_stawka");
                                            HideColumn("p_zm_stawka");
                                        }
                                        else
                                     {
                                        // Any other code, MT and MO included, hides these five
                                        // columns and sets all three flags. The blocks below then
                                        // hide the remaining 16, so all 21 columns end up hidden.
                                        HideColumn("id_st_zrodla");
                                        HideColumn("b_wartosc");
                                        HideColumn("p_wartosc");
                                        HideColumn("b_umorzenie");
                                        HideColumn("p_umorzenie");
                                        wal = true;
                                        kon = true;
                                        zm = true;
                                     }
                                      }
                                     }
                                  }
                                 }
                             }
                         }
                     }
                 }
             }
             // Only the fallback branch sets kon, so the four konto columns stay visible for every
             // code listed by name.
             if (kon)
             {
                 HideColumn("b_konto_w");
                 HideColumn("p_konto_w");
                 HideColumn("b_konto_u");
                 HideColumn("p_konto_u");
             }
             // wal is set by LTC, MP, MA, ZN and the fallback, which hides the currency, rate and
             // table-number columns.
             if (wal)
             {
                 HideColumn("id_ks_waluta");
                 HideColumn("data_kurs");
                 HideColumn("nr_tabeli");
                 HideColumn("kurs");
                 HideColumn("b_wartoscw");
                 HideColumn("p_wartoscw");
             }
             // zm is set by every named code except MP, MA and ZN, and by the fallback.
             if (zm)
             {
                 HideColumn("b_zm_stawka");
                 HideColumn("p_zm_stawka");
                 HideColumn("b_zm_wspml");
                 HideColumn("p_zm_wspml");
                 HideColumn("zm_nrinw");
                 HideColumn("old_nrinw");
             }
        }

        /// <summary>
        /// Runs its check only when the S1 row of iksys.moduly passes the period test. It then asks
        /// st.st_obl_dok_nar about the current document and shows any text that comes back.
        /// </summary>
        public void A02()
        {
            // The row comparison checks the year first and the month only on a tie. For the same
            // year, month 5 against month 6 gives true, while any earlier year gives true whatever
            // the month.
            SqlSetCommand(" select (m.rok_kal,m.mc_kal)<= (:rokKal,:mcKal) from iksys.moduly m where modul='S1' ");
            SqlOpenQuery();
            TN = ReadSelect();
            if (TN[0])
            {
                s = ReadFieldMaster(new string[] { "id_st_stewi", "id" });
                SqlSetCommand("select st.st_obl_dok_nar(:_id::int8) ");
                SqlAddParameter("_id", s[1]);
                // Opening and reading both use index 2 so that they refer to the same query.
                SqlOpenQuery(2);
                SSS = ReadSelect(2);
                // An empty return means there is nothing to report. Otherwise the returned text is
                // shown with the title Komunikat.
                if (!IsEmpty(SSS[0]))
                {
                    ShowM(SSS[0], "Komunikat", 0, 3);
                }
            }
        }

        /// <summary>
        /// Blocks adding a document whose d_dowodu falls in a period that rmkal_archiw_dop reports
        /// as archived for S1. A06 and A11 run the same query for editing and deleting.
        /// </summary>
        public void A04()
        {
            DN = ReadFieldMaster(new string[] { "d_dowodu" });
            // Year and month both come from the single date parameter d, so a document dated in
            // month 3 checks month 3 of its own year. The current database user is passed as the
            // last argument.
            SqlSetCommand("select public.rmkal_archiw_dop('S1'::text,extract(year from :d::date)::smallint,extract(month from :d::date)::smallint,0:: smallint,current_user::character varying) ");
            SqlAddParameter("d", DN[0]);
            SqlOpenQuery();
            T = ReadSelect();
            if (T[0])
            {
                ShowM("Dokumenty archiwalne - nie można dodawać");
                // Setting result to false tells the caller to refuse the action. When the check
                // passes, result is left unchanged.
                result = false;
                return;
            }
        }

        /// <summary>
        /// For MA, MP and ZN, copies values into fields that A01 hides from the grid for those
        /// types, so the user does not type them.
        /// </summary>
        public void A05()
        {
            R = ReadFieldMaster(new string[] { "id_st_typdow", "id_st_stewi" });
            SqlSetCommand("select opera from st_typdow where id=:_id");
            SqlAddParameter("_id", R[0]);
            SqlOpenQuery();
            VELSAVIK = ReadSelect();
            if (VELSAVIK[0] == "MA" || VELSAVIK[0] == "MP" || VELSAVIK[0] == "ZN")
            {
                // Takes id_st_zrodla from the newest document, ordered by d_dowodu, for the same
                // id_st_stewi that has a position with id_st_zrodla set. Because of the not-null
                // filter on p, the left join keeps only matched rows.
                SqlSetCommand("select p.id_st_zrodla from st_stdow d left join st_stdow_poz p on p.id_st_stdow=d.id where id_st_stewi=:_id and id_st_zrodla is not null order by d_dowodu desc limit 1");
                SqlAddParameter("_id", R[1]);
                SqlOpenQuery();
                Z = ReadSelect();
                SaveField("id_st_zrodla", Z[0]);
            }
            // For ZN, the current nrinw of the record is saved as old_nrinw. A01 leaves that
            // column visible for ZN next to zm_nrinw.
            if (VELSAVIK[0] == "ZN")
            {
                SqlSetCommand("select nrinw from st_stewi where id=:_id");
                SqlAddParameter("_id", R[1]);
                SqlOpenQuery();
                N = ReadSelect();
                SaveField("old_nrinw", N[0]);
            }
        }

        /// <summary>
        /// Edit guard: it runs the same archive query as A04 and shows its own message.
        /// </summary>
        public void A06()
        {
            DN = ReadFieldMaster(new string[] { "d_dowodu" });
            SqlSetCommand("select public.rmkal_archiw_dop('S1'::text,extract(year from :d::date)::smallint,extract(month from :d::date)::smallint,0:: smallint,current_user::character varying) ");
            SqlAddParameter("d", DN[0]);
            SqlOpenQuery();
            T = ReadSelect();
            if (T[0])
            {
                ShowM("Dokumenty archiwalne - nie można poprawiać");
                result = false;
                return;
            }
        }



        /// <summary>
        /// Refuses the action once id_z_oddzialu is set on the master record.
        /// </summary>
        public void A09()
        {
            DO = ReadFieldMaster(new string[] { "d_dowodu", "id_z_oddzialu" });
            if (!IsEmpty(DO[1])) 
                {
                    ShowM("Dokument PM jest już przeniesiony do oddziału");
                    result = false;
                    return;
                }
        }

        /// <summary>
        /// Delete guard that combines the archive check with the id_z_oddzialu check. The archive
        /// branch does not return, so a document that fails both checks shows both messages, and
        /// result ends false.
        /// </summary>
        public void A11()
        {
            DO = ReadFieldMaster(new string[] { "d_dowodu", "id_z_oddzialu" });
            SqlSetCommand("select public.rmkal_archiw_dop('S1'::text,extract(year from :d::date)::smallint,extract(month from :d::date)::smallint,0:: smallint,current_user::character varying)");
            SqlAddParameter("d", DO[0]);
            SqlOpenQuery();
            T = ReadSelect();
            if (T[0])
            {
                ShowM("Dokumentów archiwalnych - nie można kasować");
                result = false;
            }
            if (!IsEmpty(DO[1]))
            {
                ShowM("Dokument PM jest już przeniesiony do oddziału");
                result = false;
                return;
            }
        }

        }
}

/*
 * Reacts to a double-click on a payroll list's payout date by comparing the field's old and new
 * values and, when the payout date, correction date, year or month changed, propagating them. A
 * reversed (storno) list, and lists under company ids ODG and WPK, only get the dates rewritten in
 * pl_bparch and ka_kurch. Other lists have their positions from pl_listy_spec recalculated, either
 * position by position through a named algorithm or through AB_READ_WRITE. The list is then
 * stamped with the current user and time, and the PN02 grid is refreshed.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{public partial class PN02 : AlgorBase
    {// Data wypłaty - DBClick
        public void A10()
        {DO = ReadFieldOld("d_wyplaty", "id", "d_kor", "rok_dot", "mc_dot");
            DN = ReadField("d_wyplaty", "id", "storno", "d_kor", "rok_dot", "mc_dot");
            //Poszukujemy pozycji listy o tym id
            id_listy = DN[1];
            a = true;
            //Pusta data wypłaty - nic nie robimy
            if (IsEmpty(DO[0]))
            {a = true;}
            else
            {
                //Bez zmian, gdy data wypłaty, data korekty, rok i miesiąc są takie same
                a = Equals(DO[0], DN[0]) && Equals(DO[2], DN[3]) && Equals(DO[3], DN[4]) && Equals(DO[4], DN[5]);
            }

            // a stays true when the old payout date was empty or all four values match, so only a
            // real change of a non-empty payout date reaches the updates.
            if (!a)
            {
                //Lista wystornowana - tylko aktualizacja dat
                if (DN[2])
                {
                    // In ka_kurch the correction date wins when set: with dkor 2024-02-05 and
                    // _data 2024-01-31 the stored date is 2024-02-05, and with dkor null it is
                    // 2024-01-31.
                    SqlSetCommand("Update pl_bparch set d_wyplaty=:_data::date,d_kor=:dkor::date,rok_dot=:_r::int2,mc_dot=:_m ::int2 where id_pl_listy=:idd; "
                      + "Update ka_kurch set d_wyplaty=coalesce(:dkor::date,:_data::date) where id_pl_listy=:idd;");
                    SqlAddParameter("idd", id_listy); // :idd 0
                    SqlAddParameterT<DateTime>("_data", DN[0]); // :_data 1
                    SqlAddParameterT<DateTime>("dkor", DN[3]); // :dkor 2
                    SqlAddParameterT<short>("_r", DN[4]); // :_r 3
                    SqlAddParameterT<short>("_m", DN[5]); // :_m 4
                    SqlOpenDml();
                    // Returning here skips both the recalculation and the pl_listy stamp at the
                    // end of the method.
                    return;
                }
                //Tymczasowa konstrukcja dla ODG i WPK ===============================
                if (idfirm == "ODG" || idfirm == "WPK")
                {
                    // Pl_bparch i Ka_kurch - aktualizacja daty wypłaty i korekty
                    SqlSetCommand("Update pl_bparch set d_wyplaty=:_data::date,d_kor=:dkor::date,rok_dot=:_r::int2,mc_dot=:_m ::int2 where id_pl_listy=:idd; "
                        + " Update ka_kurch set d_wyplaty=coalesce(:dkor::date,:_data::date) where id_pl_listy=:idd;");
                    SqlAddParameter("idd", id_listy); // :idd 0
                    SqlAddParameterT<DateTime>("_data", DN[0]); // :_data 1
                    SqlAddParameterT<DateTime>("dkor", DN[3]); // :dkor 2
                    SqlAddParameterT<short>("_r", DN[4]); // :_r 3
                    SqlAddParameterT<short>("_m", DN[5]); // :_m 4
                    SqlOpenDml();
                    ShowM("Zmieniono dane wypłaty - nie zapomnij przeliczyć teraz listy", "Płace", 0, 2);
                    // The return leaves these lists unrecalculated, which is why the message asks
                    // the user to recalculate them manually.
                    return;
                }

                // Each row holds the position id, list id, contract id, year and month, which are
                // later copied into TPr[0..4].
                SqlSetCommand(" SELECT id, id_pl_listy, id_ka_umowy,rok,mc FROM pl_listy_spec WHERE id_pl_listy = :idd ");
                SqlAddParameter("idd", id_listy); // :idd 0
                SqlOpenQuery(1);
                TOs = ReadSelect(1);
                if (IsSelect)
                {
                    ShowM("Zmieniono dane wypłaty - nastąpi teraz przeliczenie listy", "Płace", 0, 2);
                    SqlSetCommand(" SELECT pl_algorytm FROM firma ");
                    SqlOpenQuery(0);
                    TAlg = ReadSelect(0);
                    SqlSetCommand(" SELECT idfirm, coalesce(idoddz,'') FROM iksys.nf_cnf order by id desc limit 1 ");
                    SqlOpenQuery(0);
                    TFirma = ReadSelect(0);
                    // The algorithm name is the fixed prefix plus the newest config row's company
                    // id and branch; coalesce turns a missing branch into an empty string.
                    alg = "PLOBLB" + TFirma[0] + TFirma[1];
                    // Slot 6 receives the ordinal of the position being recalculated.
                    TPr = Tabl(0, 0, 0, 0, 0, 0, 0);
                    CurRecordZero(1);
                    dynamic TO1;
                    while (SqlRead(1, out TO1))
                    {
                        TOs = TablCopy(TO1);
                        SqlSetCommand(" SELECT place.kod_ubez_max(:r::int2, :m::int2, :u::int8 ) ");
                        SqlAddParameter("r", TO1[3]); // :r
                        SqlAddParameter("m", TO1[4]); // :m
                        SqlAddParameter("u", TO1[2]); // :u
                        SqlOpenQuery(2);
                        TLp = ReadSelect(2);
                        // lporz_max, returned by place.kod_ubez_max for this row's year, month and
                        // contract, is the upper bound of the ordinals processed.
                        lporz_max = TLp[0];
                        // The firm's pl_algorytm flag chooses between running the algorithm once
                        // per ordinal and a single AB_READ_WRITE call covering ordinals up to
                        // lporz_max.
                        if (TAlg[0])
                        {
                            int In = 1;
                            while (In <= lporz_max)
                            {
                                TPr[0] = ToInt(ToString(TO1[0]));
                                TPr[1] = ToInt(ToString(TO1[1]));
                                TPr[2] = ToInt(ToString(TO1[2]));
                                TPr[3] = ToInt(ToString(TO1[3]));
                                TPr[4] = ToInt(ToString(TO1[4]));
                                TPr[6] = ToInt(ToString(In));
                                // Arguments go in the order year, month, contract, list, ordinal,
                                // the same as in S_WRITE after the run.
                                AB_READ(TPr[3], TPr[4], TPr[2], TPr[1], TPr[6]);
                                RunAlgor(alg, 0);
                                //S_WRITE - zapisuje parametry wybranych pozycji
                                S_WRITE(TPr[3], TPr[4], TPr[2], TPr[1], TPr[6]);
                                In = In + 1;
                            }
                            // After each row's ordinals, the third element of every PL_SHOW entry
                            // is collected and shown if any exist.
                            keyT = "PL_SHOW";
                            r = DTVCount(keyT);
                            if (r > 0)
                            {
                                T2 = Tabl();
                                for (int i = 1; i <= r; i++)
                                {keyV = DTVReadKeyV(keyT, i);
                                    T1 = DTVTabl(keyT, keyV);
                                    TablAdd(T2, T1[2]);
                                }
                                if (TablCount(T2) > 0)
                                {ShowT(T2);//Pokaż informację o ewentualnych błędach czy korektach
                                 }
                            }
                        }
                        else
                        {
                            TPr[1] = ToInt(ToString(TO1[1]));
                            TPr[2] = ToInt(ToString(TO1[2]));
                            TPr[3] = ToInt(ToString(TO1[3]));
                            TPr[4] = ToInt(ToString(TO1[4]));
                            AB_READ_WRITE(TPr[3], TPr[4], TPr[2], TPr[1], lporz_max);
                        }
                    }
                }
                // Reached whenever the data changed on a list that is neither reversed nor
                // ODG/WPK, even when the list has no positions.
                s1 = @" UPDATE pl_listy SET osoba = (select osoba from iksys.v_users where user_name = (select current_user)),
            		d_naliczenia = (SELECT now()::date), g_naliczenia = (SELECT now()::time)
            		WHERE id = :idd
            	";
                SqlSetCommand(s1);
                SqlAddParameter("idd", id_listy);
                SqlOpenDml();
                // Redraws the PN02 grid on the same list so the new dates and stamp are visible.
                GridRefresh("PN02", id_listy);
            }
        }
    }}

/*
 * Recalculates the selected row of a payroll list ("Płace") and then refreshes the grid. It first
 * checks several guards in order: the grid has rows, the row is not being edited, the master list
 * has a payout date, the list is not locked, the calendar month is not archived, and the list is
 * not a correction list. It then runs a firm-specific calculation algorithm once per
 * insurance-code segment inside one transaction, with triggers on two tables switched off.
 * Messages collected under PL_SHOW are shown and cleared, and the list is stamped with the
 * calculation date, time and user.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using System.Data.OleDb;

using QualaTro.Algor;


namespace QualaTro.Algor.P1.Place
{
    public partial class BPN01SO : AlgorBase
    {
        public void AX00()
        {
            #region Event
            T2 = Tabl();
            il = RecCount();

            // Nothing happens on an empty grid, and result is left as it was.
            if (il > 0)
            {
                if (IsEdit())
                    return;

                T2 = Tabl();
                _uwagi = "";

                // TS[0] is the master list id, used for the lock check, and TS[1] is the payout
                // date, which must be filled in.
                TS = ReadFieldMaster(new string[] { "id" , "d_wyplaty"});

                if (IsEmpty(TS[1]))
                {
                    ShowM("Przed obliczeniem uzupełnij na liście 'Datę wypłaty'", "Płace");
                    result = false;
                    return;
                }


                // The coalesce makes a null status count as unlocked.
                SqlSetCommand(" SELECT coalesce(status,false) FROM pl_listy WHERE id=:id ");
                SqlAddParameter("id", TS[0]);   
                SqlOpenQuery();
                T = ReadSelect(0);
                if (T[0])
                {
                    ShowM("Lista zablokowana - nie można obliczać", "Płace");
                    result = false;
                    return;
                }


                // The calendar year and month are used only for the archive check.
                _rok = ToInt(rokKal);       _mc = ToInt(mcKal); 

                TN = RMKalArchiw("P1", _rok, _mc);                          
                if (TN)
                {
                    ShowM("W archiwalnym miesiącu nie można przeliczać", "Płace");   
                    return;
                }


                TOs = ReadField(new string[] { "id","id_pl_listy","id_ka_umowy", "rok", "mc", "id_pl_listy_spec","nazwisko","imie" } );
                _r = TOs[3];      
                _m = TOs[4]; 

                // A filled rok_dot/mc_dot on the master overrides the row's year and month. The
                // result is passed only to kod_ubez_max; the loop itself uses the row's own
                // rok/mc.
                T0 = ReadFieldMaster(new string[] { "rok_dot", "mc_dot" }); 

                if (!IsEmpty(T0[0]))
                {
                    _r = T0[0];   _m = T0[1]; 
                }


                // A non-empty id_pl_listy_spec means the row belongs to a correction list, which
                // is refused.
                if (!IsEmpty(TOs[5]))  
                {
                    ShowM("List korygujących nie można przeliczać", "Płace");
                    return;
                }


                // Uses the newest nf_cnf row. For example, firm "12" with no branch gives
                // "PLOBLB12".
                SqlSetCommand(" SELECT idfirm, coalesce(idoddz,'') FROM iksys.nf_cnf order by id desc limit 1 ");      SqlOpenQuery();    TFirma = ReadSelect(0);
                alg = "PLOBLB" + TFirma[0] + TFirma[1];

                TPr = Tabl(new object[] { 0, 0, 0, 0, 0, 0, 0 }); 
                SqlBegin();  
                // Every trigger on ka_kurch except kart_url_up is off, and all triggers on
                // ka_harmbza are off, until they are re-enabled just before the commit.
                SqlSetCommand(" ALTeR TABLE ka_kurch disable trigger all ");      SqlOpenDml();
                SqlSetCommand(" ALTeR TABLE ka_kurch  enable trigger kart_url_up ");      SqlOpenDml();
                SqlSetCommand(" ALTeR TABLE ka_harmbza disable trigger all ");      SqlOpenDml();

                SqlSetCommand(" SELECT place.kod_ubez_max(:r::int2, :m::int2, :u::int8 ) ");
                SqlAddParameter("r", _r);
                SqlAddParameter("m", _m);
                SqlAddParameter("u", TOs[2]);
                SqlOpenQuery();
                TLp = ReadSelect(0);
                // This is the number of insurance-code segments. If it is 0, no calculation runs,
                // but the list is still stamped.
                lporz_max = TLp[0];

                for (int N = 1; N <= lporz_max ; N++)
                {
                    // TPr holds the row id, list id, contract id, year, month, unused (0) and
                    // segment number. It is refilled on each pass.
                    TPr[0] = ToInt(ToString(TOs[0]));     TPr[1] = ToInt(ToString(TOs[1]));     TPr[2] = ToInt(ToString(TOs[2]));     TPr[3] = ToInt(ToString(TOs[3]));     TPr[4] = ToInt(ToString(TOs[4]));
                    TPr[6] = ToInt(ToString(N));

                    AB_READ(TPr[3], TPr[4], TPr[2], TPr[1], TPr[6]);
                    RunAlgor(alg, 0);
                    S_WRITE(TPr[3], TPr[4], TPr[2], TPr[1], TPr[6]);

                    // With two or more segments, one warning naming the employee appears after the
                    // last segment.
                    if ((N == lporz_max) && (N > 1))    // Sprawdzanie wypłaty ! 
                    {
                        ShowM("W związku ze zmianą kodu ubezpieczenia nastąpił podział wypłaty u pracownika\n" + TOs[6] + " " + TOs[7] + "\n Sprawdź naliczoną wypłatę !!!", "Płace"); 
                    }
                }

                SqlSetCommand(" ALTeR TABLE ka_kurch enable trigger all ");      SqlOpenDml();
                SqlSetCommand(" ALTeR TABLE ka_harmbza enable trigger all ");      SqlOpenDml();
                SqlCommit();

                // Counts PL_SHOW entries whose column 2 is non-empty. Their texts are joined with
                // newlines; for example, "a" and "b" become "\na\nb".
                keyT = "PL_SHOW";     r = DTVCount(keyT, 2, "!=", "");   
                if (r > 0)          
                {
                    int N = 1;
                    while (N <= r)
                    {
                        keyV = DTVReadKeyV(keyT, N);       
                        T1 = DTVTabl(keyT, keyV);
                        if (!IsEmpty(T1[2]))
                            _uwagi = _uwagi + "\n" + T1[2];

                        N = N + 1;
                    }

                    if (!IsEmpty(_uwagi))           ShowM(_uwagi, "Płace");
                }

                RunAlgor(PanelName(), 3);  
                // Clears PL_SHOW so the next run starts with no messages.
                DTVRemove(keyT);
                // current_time(0) stores the time with no fractional seconds.
                SqlSetCommand(" UPDATE pl_listy SET d_naliczenia=current_date,g_naliczenia=current_time(0),osoba=(SELECT osoba FROM iksys.v_users WHERE user_name = current_user) WHERE id=:id ");
                SqlAddParameter("id", TOs[1]);      SqlOpenDml();                 
                GridRefresh(PanelName(), TOs[0]);
            }

        #endregion
        }
    }
}

/*
 * Handles a scanned barcode according to its first character. A "$" code looks up an employee by
 * its second "$"-separated field and stores that person in the current user's row of
 * produkcja.temp_kody_kreskowe. A "/" code looks up an order in mg_zam_obce and its linked
 * project, and stores them in the same row unless the project check refuses it. Afterwards, when
 * the row holds both an employee and an order, it checks projekt_praca for an open work-time entry
 * and runs BPRO16STOP if one exists, otherwise BPRO16START.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO16_kodkreskowy : QualaTro.Algor.AlgorBase
    {
        #region Panel_M_kodkreskow
        public void A04()
        {
            kod = BarCode;

            if (Substring(kod, 0, 1) == "$")
            {
                Pola = SplitToTabl(kod, "$");

                // Ordering by d_start with limit 1 reduces an employee with several contracts to
                // the earliest one. Column 0 is the display text and column 1 the person id.
                SqlSetCommand(@" SELECT nazwisko||' '||imie||' '||nr_prac, p.id FROM ka_umowy u JOIN ka_perso p ON p.id = u.id_ka_perso WHERE nr_rcp = :_nr_rcp order by d_start limit 1");
                SqlAddParameter("_nr_rcp", Pola[1]);

                SqlOpenQuery();

                Pracownik = ReadSelect();

                if (IsSelect)
                {
                    // The update is keyed on current_user, so each database user keeps their own
                    // scan selection in the temp table.
                    SqlSetCommand(@" UPDATE produkcja.temp_kody_kreskowe SET pracownik = :_id WHERE user_name = current_user ");

                    SqlAddParameter("_id", Pracownik[1]);

                    SqlOpenQuery();

                    SetValue("PRO16", "pracownik", Pracownik[0]);

                    GetCurrentRec();
                }
                else
                {
                    ShowM("Brak w bazie pracownika o podanym kodzie", "Komunikat", 0, 2);
                }

            }
            else if (Substring(kod, 0, 1) == "/")
            {
                Pola = SplitToTabl(kod, "/");

                // Columns: 0 the register/number/year label, 1 the order id, 2 the project id
                // (null when no project is linked, via the LEFT JOIN), 3 the project status with
                // null read as 0, and 4 the result of mg.valid_insert2.
                s1 = @" SELECT r.rejestr||'/'||z.numer||'/'||z.rok_kal,
                               z.id, 
                               p.id,
            				   coalesce(p.status,0), 
                               mg.valid_insert2(p.id::bigint)
            		    FROM mg_zam_obce z
            			JOIN mg_zam_rejestry r ON r.id = z.id_mg_zam_rejestry
            			LEFT JOIN  produkcja.projekt p ON p.id = z.id_projekt
            			WHERE z.id = valid_bigint(:_id,'0')::bigint
                        ";
                
                SqlSetCommand(s1);
                SqlAddParameterT<string>("_id", Pola[1]);

                SqlOpenQuery();

                Zam = ReadSelect();

                if (IsSelect)
                {
                    // Registration is blocked only when the status is 100 and valid_insert2
                    // returned non-empty text. An order without a project has status 0 and goes
                    // through.
                    if (Zam[3] == 100 && Zam[4] != "")
                    {
                        ShowM("Nie można rejestrować czasu pracy na zamknięty projekt", "Komunikat", 0, 2);
                        ShowM("Nie można rejestrować czasu pracy na zamknięty projekt", "Komunikat", 0, 2);
                    }
                    else
                    {
                        // The order id, its label and the project id are written in one statement
                        // so the row stays consistent.
                        SqlSetCommand(@" UPDATE produkcja.temp_kody_kreskowe SET ciecie = :_id_zam,ciecie_t=:_c_t, projekt = :_id_projekt WHERE user_name = current_user ");
                        SqlAddParameter("_id_zam", Zam[1]);
                        SqlAddParameterT<long>("_id_projekt", Zam[2]);
                        SqlAddParameterT<string>("_c_t", Zam[0]);

                        SqlOpenQuery();

                        SetValue("PRO16", "ciecie_t", Zam[0]);

                        GetCurrentRec();
                    }
                }
                else
                {
                    ShowM("Brak w bazie listy cięcia o podanym kodzie", "Komunikat", 0, 2);
                }
            }
            else
            {
                ShowM("Użyto niewłaściwego kodu kreskowego !", "Komunikat", 0, 2);
                ShowM("Użyto niewłaściwego kodu kreskowego !", "Komunikat", 0, 2);
            }


            #region rejestracja czasu pracy na rozpoczete zamowienie

            // This runs after every branch, including rejected scans, so values stored by earlier
            // scans still count.
            T = ReadField("pracownik", "ciecie");

            if (!IsEmpty(T[0]) && !IsEmpty(T[1]))
            {
                // An entry counts as open when it has a start time but no end time, no order line
                // and no osoba.
                s2 = @" SELECT 1
            			FROM produkcja.projekt_praca
            			WHERE id_ka_perso = :_id_pracownik AND id_mg_zam_obce_poz is null AND id_mg_zam_obce = :_id_zam AND perso_godz_min_od is not null AND perso_godz_min_do is null AND osoba is null";
                SqlSetCommand(s2);
                SqlAddParameterT<long>("_id_pracownik", T[0]);
                SqlAddParameterT<long>("_id_zam", T[1]);

                SqlOpenQuery();

                TW = ReadSelect();

                if (IsSelect)
                {
                    // REJESTRACJA CZASU PRACY OFF
                    RunAlgor("BPRO16STOP");
                }
                else
                {
                    // REJESTRACJA CZASU PRACY ON  /BPRO16START/
                    RunAlgor("BPRO16START");
                }
            }

            #endregion rejestracja czasu pracy na rozpoczete zamowienie
        }
        #endregion Panel_M_kodkreskow
    }
}

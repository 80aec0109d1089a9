/*
 * Turns a scanned barcode into the current user's row in produkcja.temp_kody_kreskowe and then
 * starts or stops work. The first character picks the kind of code: "$" means an employee, "%" a
 * machine, and any other character except "." an order position. A04 looks up that record, writes
 * its id and label to the user's row, and mirrors the label into the PRO12 grid. When employee,
 * machine and order are all filled in, it runs BPRO12STOP or BPRO12START.
 */
namespace QualaTro.Algor.M1.TorneVex
{
    using QualaTro.Algor;

    public class PRO12_kodkreskowy : AlgorBase
    {
        public void A04()
        {
            // Substring(kod, 0, 1) picks the branch, so an empty or one-character code only
            // reaches a lookup if SplitToTabl still yields an element 1.
            kod = BarCode;
            if ((Substring(kod, 0, 1)) == "$")
            {
                Pola = SplitToTabl(kod, "$");
                
                this.SqlSetCommand(@" SELECT nazwisko||' '||imie||' '||nr_prac, p.id FROM ka_umowy u JOIN ka_perso p ON p.id = u.id_ka_perso WHERE nr_rcp = :_nr_rcp order by d_start limit 1", 0);
                // Element 1 of the split on "$" is used as the RCP number. If several contracts
                // match, the one with the earliest d_start is taken.
                this.SqlAddParameter("_nr_rcp", (Pola)[1]);
                this.SqlOpenQuery(0);

                Pracownik = (dynamic)this.ReadSelect(0);

                // IsSelect shows whether the last ReadSelect found a row. Pracownik holds the
                // display text at index 0 and the ka_perso id at index 1.
                if (IsSelect)
                {
                    this.SqlSetCommand(@" UPDATE produkcja.temp_kody_kreskowe set pracownik = :_id where user_name = current_user ", 0);
                    SqlAddParameter("_id", Pracownik[1]);
                    this.SqlOpenQuery(0);
                    this.SetValue("PRO12", "pracownik", Pracownik[0]);
                    // GetCurrentRec runs after the UPDATE and SetValue so the record reflects the
                    // newly stored employee.
                    this.GetCurrentRec();
                    
                    //aktywnosc 
                    this.SqlSetCommand(@" SELECT produkcja.aktywnosc_pracownik(:_id_pracownik::bigint, null::text) ", 0); 
                    SqlAddParameter("_id_pracownik", Pracownik[1]);
                    this.SqlOpenQuery(0);
                    // The activity function returns text about the employee's current work. An
                    // empty value lets the scan go on without a prompt.
                    var e = this.ReadSelect(0);
                    
                    if (!IsEmpty(e[0]))
                    {
                        ShowM("","Komunikat", 0, 2);
                        k = ShowM(ToString(e[0]) + "Czy chcesz kontynuować wczytanie nowych danych ?", "Komunikat", 4);
                        // Any answer other than 6 refreshes both grids, sets result to false and
                        // returns before the start/stop check, so the employee stays stored but no
                        // work action runs.
                        if (k != 6)
                        {
                            GridRefresh("PRO12");
                            GridRefresh("PRO12P");
                            result = false;
                            return;
                        }
                    }                    
                }
                else
                {
                    this.ShowM("Brak w bazie pracownika o podanym kodzie", "Komunikat", 0, 2);
                }
            }
            else
            {
                if ((Substring(kod, 0, 1)) == "%")
                {
                    Pola = SplitToTabl(kod, "%");
                    // The text after "%" is passed as a string and converted in SQL by
                    // valid_bigint with '0' as its second argument. Column 0 of the result is the
                    // plate number and description, column 1 the machine id.
                    this.SqlSetCommand(@" SELECT nr_rejestracyjny||' '||coalesce(opis,''), id FROM zallelor_slurz WHERE id = valid_bigint(:_id,'0')::bigint ", 0);
                    this.SqlAddParameterT<string>("_id", (Pola)[1]);
                    this.SqlOpenQuery(0);

                    var o = this.ReadSelect(0);

                    if (IsSelect)
                    {
                        this.SqlSetCommand(@" UPDATE produkcja.temp_kody_kreskowe SET maszyna = :_id ,maszyna_t = :_m_t WHERE user_name = current_user ", 0);
                        SqlAddParameter("_id", o[1]);
                        SqlAddParameterT<string>("_m_t", o[0]);
                        this.SqlOpenQuery(0);
                        this.SetValue("PRO12", "maszyna_t", o[0]);
                        this.GetCurrentRec();
                    }
                    else 
                    {
                        ShowM(@"Brak w bazie maszyny o podanym kodzie"  , "Komunikat", 0, 2);
                    }
                }
                else
                {
                    // A code starting with "." skips every lookup but still reaches the start/stop
                    // check below with the values already stored.
                    if ((Substring(kod, 0, 1)) != ".")
                    {
                        s1 = @" select coalesce(p.lporz::text,'')||' '||coalesce(p.nazwa_1,''), p.id, o.id_projekt, p.ilosc_1,
            			  mg.valid_insert2(o.id_projekt::bigint),
            			  coalesce(pr.nr_projekt||'.'||pr.nr_projekt2||'/'||rej.rejestr||'/'||pr.rok_kal,'') as k
            			from mg_zam_obce_poz p
            			left join mg_zam_obce o on o.id = p.id_mg_zam_obce
            			left join mg_zam_rejestry r on r.id = o.id_mg_zam_rejestry
            			left join  produkcja.projekt pr on pr.id=o.id_projekt
            			LEFT join produkcja.projekt_rejestr rej on rej.id = pr.id_projekt_rejestr
            			where p.id = valid_bigint(:_id,'0')::bigint ";
                        this.SqlSetCommand(s1);
                        // Here the whole code, with no prefix removed, is the order position id.
                        this.SqlAddParameterT<string>("_id", kod);
                        this.SqlOpenQuery(0);

                        Zamowienie = (dynamic)this.ReadSelect(0);

                        if (IsSelect)
                        {
                            // Column 4 comes from mg.valid_insert2 for the order's project. Any
                            // non-empty result shows the closed-project warning, and the user's
                            // row keeps its previous order and project.
                            if (Zamowienie[4] != "")
                            {
                                ShowM("Uwaga zamknięty projekt", "Komunikat", 0, 2);
                                ShowM("Uwaga zamknięty projekt", "Komunikat", 0, 2);
                            }
                            else
                            {
                                // Order position id, project id and both display texts are written
                                // in one UPDATE, so order and project change together.
                                this.SqlSetCommand(@" UPDATE produkcja.temp_kody_kreskowe SET zamowienie = :_id, projekt=:_id_p,zamowienie_t = :_z_t, projekt_t=:_p_t WHERE user_name = current_user ", 0);
                                this.SqlAddParameterT<long>("_id", Zamowienie[1]);
                                this.SqlAddParameterT<long>("_id_p", Zamowienie[2]);
                                this.SqlAddParameterT<string>("_z_t", Zamowienie[0]);
                                this.SqlAddParameterT<string>("_p_t", Zamowienie[5]);
                                this.SqlOpenQuery(0);
                                this.SetValue("PRO12", "zamowienie_t", Zamowienie[0]);
                                this.SetValue("PRO12", "projekt_t", Zamowienie[5]);
                                this.GetCurrentRec();
                            }
                        }
                        else 
                        {
                            ShowM("Brak w bazie zamówienia o podanym kodzie", "Komunikat", 0, 2);
                            ShowM("Brak w bazie zamówienia o podanym kodzie", "Komunikat", 0, 2);
                        }
                    }                   
                }
            }
            
            // T is read from the current record: index 0 employee, 1 machine, 3 order position.
            // Project and quantity are read but not used in the check below.
            T = (dynamic)this.ReadField(new string[] { "pracownik", "maszyna", "projekt", "zamowienie", "ilosc" });

            if (IsEmpty(T[0]) == false && IsEmpty(T[1]) == false && IsEmpty(T[3]) == false)
            { //Sugestia operacji

                // This finds an open work entry for the same employee, machine and order position:
                // a start time is set but no end time, and osoba is null.
                s2 = @" SELECT 1
			  FROM produkcja.projekt_praca
			  WHERE id_ka_perso = :_id_pracownik AND :_id_maszyna = id_zallelor_slurz
				   AND id_mg_zam_obce_poz = :_id_mg_zam_obce_poz AND perso_godz_min_od is not null
				   AND perso_godz_min_do is null AND osoba is null";

                this.SqlSetCommand(s2);
                this.SqlAddParameterT<long>("_id_pracownik", T[0]);
                this.SqlAddParameterT<long>("_id_maszyna", T[1]);
                this.SqlAddParameterT<long>("_id_mg_zam_obce_poz", T[3]);
                this.SqlOpenQuery(0);

                TW = (dynamic)this.ReadSelect(0);

                // An open entry means the scan ends that work through BPRO12STOP. Otherwise
                // BPRO12START begins new work.
                if ((dynamic)IsSelect)
                {
                    this.RunAlgor("BPRO12STOP", 0);
                }
                else
                {
                    this.RunAlgor("BPRO12START", 0);                    
                }
            }
        }
    }
}

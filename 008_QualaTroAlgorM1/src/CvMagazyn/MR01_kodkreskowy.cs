/*
 * Handles barcode scans and a toolbar-supplied project id on a warehouse document form, filling in
 * the receiving person and the project. A04 runs only while the record is being edited and TN is
 * false. A code starting with "$" looks up an employee by RCP number, and a code starting with "."
 * looks up a project by id; each fills its field only while that field is still empty. Once a new
 * record has both fields, A04 saves the panel and opens the MR01SPEC spec. A99 reads a project id
 * from the MR01 toolstrip, checks it, writes it to the current mg_velsavik row and then clears the
 * toolstrip value.
 */
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR01_kodkreskowy : AlgorBase 
    
    {
        /// <summary>
        /// Holds the project id parsed from the toolstrip in A99; it is dynamic, so its value is
        /// passed on below as a long parameter.
        /// </summary>
        dynamic id_projekt;
        public void A04 () 
        
        {
            TGr = ReadField (new string[] { "id" , "rok_kal" , "mc_kal" , "osoba_odb" , "id_projekt" } );
            r = ToInt (TGr[1]);
            m = ToInt (TGr[2]);
            // TN comes from RMKalArchiw for module M1 and the record's year r and month m; when
            // true, the scanned code is ignored, but the new-record check below still runs.
            TN = RMKalArchiw ( "M1" , r ,m );
            if (IsEdit () )
            {
                if (!TN)
                {
                    kod = BarCode;
                    if ((Substring (kod, 0, 1) == "$") )
                    {
                        if (IsEmpty (TGr[3]) )
                        {
                            // Pola[1], the second piece of the code split on "$", is used as the
                            // RCP number in the query.
                            Pola = SplitToTabl (kod, "$");
                            // If a person has several contracts with the same RCP number, ordering
                            // by d_start with limit 1 picks the earliest one. Only column 0
                            // (surname, first name and employee number joined with spaces) is
                            // saved, not p.id.
                            SqlSetCommand (@" SELECT nazwisko||' '||imie||' '||nr_prac, p.id FROM ka_umowy u JOIN ka_perso p ON p.id = u.id_ka_perso WHERE nr_rcp = :_nr_rcp order by d_start limit 1" );
                            SqlAddParameter ("_nr_rcp" , Pola[1] );
                            SqlOpenQuery ();
                            Pracownik = ReadSelect ();
                            if (IsSelect)
                            {
                                SaveField ("osoba_odb" , Pracownik[0] );
                            }
                            else
                            {
                                ShowM ("Brak w bazie pracownika o podanym kodzie" , "Komunikat" , 0 , 2 );
                            }
                        }
                    }
                    else
                    {
                        if (Substring (kod, 0, 1) == "." )
                        {
                            if (IsEmpty (TGr[4]) )
                            {
                                Pola = SplitToTabl (kod, "." );
                                // Columns: 0 is the display number, for example nr_projekt 7 is
                                // padded to "0007" as year/register/0007.nr_projekt2; 1 is the
                                // status, with null read as 0; 2 is data_wykonania as yyyy.MM.dd;
                                // 3 is the result of mg.valid_insert2 for the id.
                                s1 = " select rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2,\r\n            \t\t\t\t\t           coalesce(status,0),\r\n            \t\t\t\t\t           to_char(data_wykonania,'yyyy.MM.dd'),\r\n            \t\t\t\t\t           mg.valid_insert2(:_id_projekt::bigint)\r\n            \t\t\t\tfrom produkcja.projekt p\r\n            \t\t\t\tleft join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr \r\n                            where p.id=:_id_projekt" ;
                                SqlSetCommand (s1);
                                SqlAddParameterT <long> ("_id_projekt", Pola[1]);

                                SqlOpenQuery ();
                                TInd = ReadSelect ();
                                if (IsSelect)
                                {
                                    // The project is refused only when its status is 100 and
                                    // column 3 is not an empty string; status 100 alone does not
                                    // block it here.
                                    if ((TInd[1] == 100) && (TInd[3] != ""))
                                    {
                                        ShowM ("Nie można wydawać na zamknięty projekt" , "Komunikat" , 0 , 2 );

                                    }
                                    else
                                    {
                                        // A filled execution date still assigns the project and
                                        // only adds a warning.
                                        if (!IsEmpty (TInd[2]))
                                        {
                                            SaveField ("id_projekt", Pola[1]);

                                            ShowM("UWAGA !!! \n Projekt " + TInd[0] + " jest już wykonany z datą wykonania " + TInd[2], "Komunikat", 0, 2);

                                        }
                                        else
                                        {
                                            SaveField ("id_projekt", Pola[1]);
                                        }
                                    }
                                }
                                else
                                {
                               
                                    ShowM ("Brak w bazie projektu o podanym kodzie " + Pola[1] , "Komunikat" , 0 , 2 );
                                }
                            }
                        }
                        else
                        {
                            ShowM ("Niepoprawny kod dla Rejestracji dokumentów na magazynie" , "Komunikat" , 0 , 2 );
                        }
                    }
                }
                // r, which held the year above, is reused for the new-record flag.
                r = IsNewRecord ();
                if (r)
                {
                    T = ReadField (new string[] { "osoba_odb" , "id_projekt" } );

                    // The panel is saved only when both the person and the project are set,
                    // whether they came from scans or from manual entry.
                    if (!IsEmpty (T[0]) && !IsEmpty (T[1]))
                    {
                        PanelSave ( "MR01" );
                        OpenSpec ( "MR01SPEC|MR01SPEC" );
                    }
                }
            }
        }

        public void A99 () 

        {
            T = ReadField (new string[] { "id" } );
            // An empty toolstrip value falls back to "0", so the lookup runs with id 0 and
            // normally ends in the not-found message.
            cid_projekt = Coalesce (GetToolStripValue ( "MR01" , "MR01_kodkreskowy" ),"0" );

            id_projekt = ToInt (cid_projekt);

            s1 = "select  rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2,coalesce(status,0)\r\n            \t\t\tfrom produkcja.projekt p\r\n            \t\t\tleft join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr where p.id=:_id_projekt" ;
            SqlSetCommand (s1);
            SqlAddParameterT<long>("_id_projekt", id_projekt);

            SqlOpenQuery ();
            TInd = ReadSelect ();
            if (IsSelect)
            {
                // Unlike A04, only status 100 is checked here; column 3 is not considered.
                if (TInd[1] == 100)
                {
                    ShowM ("Nie można wydawać na zamknięty projekt" , "Komunikat" , 0 , 2 );
                }
                else
                {
                    // The "id_projekt is null" condition means a row that already has a project
                    // keeps it. The grid refresh below then runs even if no row changed.
                    SqlSetCommand("Update mg_velsavik set id_projekt=:_id_projekt where id=:_id and id_projekt is null") ;
                    SqlAddParameterT<long>("_id_projekt", id_projekt);
                    SqlAddParameterT<long>("_id", T[0]);

                    SqlOpenQuery ();

                    GridRefresh("MR01", T[0]);


                }
            }
            else
            {
                ShowM ("Brak w bazie projektu o podanym kodzie " + id_projekt , "Komunikat" , 0 , 2 );
            }
            // The value is cleared on every path, so a later A99 call does not reuse the same id.
            SetToolStripValue ( "MR01_kodkreskowy" , "" );

        }
    }
}

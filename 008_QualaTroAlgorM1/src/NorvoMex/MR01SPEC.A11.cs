/*
 * Runs a sequence of checks on the current record and its master record, setting result to false
 * whenever one of them fails. The checks look at database functions, the linked invoice and the
 * master's link fields. Most failures show a message and return at once. A few only set result to
 * false, so the later checks still run. If the master was printed, the user must enter a reason,
 * and it is written to the archive table.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex {
    public partial class MR01SPEC: AlgorBase {
        public void A11() {
            T6 = ReadField( "id_mg_velsavik" );
            // Any non-empty value returned by the function is shown as the message text.
            // Processing continues after it.
            SqlSetCommand( " SELECT mg.valid_insert(:_id::bigint)", 0);
            SqlAddParameterT<long>("_id", T6[0]);
            SqlOpenQuery(0);
            VAL = ReadSelect(0);
            if (!IsEmpty(VAL[0])) { 
                ShowM(VAL[0], "Magazyn", 0, 3);
                result = false;
            }

            // The index order follows the argument order. 0 is the MM link, 1 the receipt number,
            // 2 the cash line, 3 the print person, 5 the repair order, 6 the invoice, 7 the sale,
            // 8 the ZI link and 9 the master id.
            dynamic TIdM = ReadFieldMaster2("id_mg_velsavik_mm", "nr_paragonu", "id_ks_kasa_poz", "osoba_print", "time_print",
                                    "id_na_zlec_naprawy", "id_ks_faz" ,"id_mg_sprzedaz", "id_mg_velsavik_zi" , "id");
            
            TId = ReadField ("id");

            // Reads the current database name and server port, so the next check can be limited to
            // one database and port.
            SqlSetCommand( " SELECT current_database()::text, (select setting FROM pg_settings where name='port')::text " , 0);
            SqlOpenQuery(0);
            BAZA = ReadSelect(0);

            if ( BAZA[ 0 ] == "edenz_kraty_p" && BAZA[ 1 ] == "25432" ) { 
                SqlSetCommand( "SELECT kraty.status_ks_faz(:_id_mg_velsavik :: bigint)" , 0 );
                // Passes the master's own id (index 9), not the current record's id.
                SqlAddParameterT<long>( "_id_mg_velsavik" , TIdM[ 9 ] );
                SqlOpenQuery( 0 );
                TBlok = ReadSelect( 0 );
                // Only a returned, non-empty status blocks the operation. There is no return here,
                // so the checks below still run.
                if ( IsSelect ) { 
                    if ( !IsEmpty( TBlok[ 0 ] ) ) { 
                        ShowM("Nie można usuwać pozycji do PZ. Faktura zadekretowana.", "Magazyn", 0, 2);
                        result = false;
                    } // koniec if IsEmpty
                } // koniec if select
            } // koniec if bloka magazynu

            if ( TIdM[ 6 ] >0) { 
                SqlSetCommand( " SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id = :_id_ks_faz " , 0 );
                SqlAddParameterT<long>( "_id_ks_faz" , TIdM[ 6 ] );
                SqlOpenQuery( 0 );
                TBlok = ReadSelect( 0 );
                // Both parts must hold. For example, bloka_dekr true with an empty d_ksieg gives
                // 0, and the record passes.
                a = ( !IsEmpty( TBlok[ 1 ] ) && TBlok[ 0 ] == true ) ? 1 : 0;
                if ( a == 1 ) { 
                    ShowM("Nie można usuwać pozycji PZ. Faktura zadekretowana.", "Magazyn", 0, 2);
                    result = false;
                    return;
                }
            } // koniec if ks_faz



            if ( TIdM[0] >0) { 
                ShowM("Po utworzeniu dokumentu MM nie można kasować!", "Magazyn", 0, 3);
                result = false;
                return;
            }
            if ( TIdM[1] >0) { 
                ShowM("Po wydrukowaniu paragonu nie można kasować!", "Magazyn", 0, 3);
                result = false;
                return;
            }
            if ( TIdM[2] >0) { 
                ShowM("Po wykonaniu zapłaty do kasy nie można kasować!", "Magazyn", 0, 3);
                result = false;
                return;
            }
            // The repair-order link alone does not block. It blocks only when a sale link is also
            // set.
            if ( TIdM[5] > 0 && TIdM[7] > 0 ) { 
                ShowM("Wystawiono fakturę do zlecenia naprawy nie można kasować!", "Magazyn", 0, 3);
                result = false;
                return;
            }


           if ( TIdM[8] >0) { 
                ShowM("Po utworzeniu dokumentu ZI nie można kasować!", "Magazyn", 0, 3);
                result = false;
                return;
            }
 
            // A non-empty print person marks the master as already printed.
            if ( Length(TIdM[3]) >0) { 
                p = "";
                p = MyInputBox("TextBox", "Dokument był już wydrukowany! \nWprowadź przyczynę kasowania rekordu. \nAnuluj spowoduje wycofanie zmian", p, "");
                // Cancel sets result to false without returning, so the sale checks below still
                // run.
                if ( p == "Cancel" ) { 
                    result = false;
                } else {
                    // Reasons shorter than eight characters are rejected. For example, "typo" has
                    // length 4 and fails.
                    if ( Length(p) <8 ) { 
                        ShowM("Nie można zapisać bez podania przyczyny!", "Magazyn", 0, 3);
                        result = false;
                        return;
                    }
                    // Only open archive rows (enddate null) with a set id_mg_kpr, for the current
                    // record's id, receive the reason.
                    SqlSetCommand( " UPDATE mg_velsavik_pozycje_arch SET powod = :pp WHERE id = :idd AND enddate is null AND id_mg_kpr is not null" , 0 );
                    SqlAddParameter( "pp" , p );
                    SqlAddParameterT<long>( "idd" ,TId[0] );
                    SqlOpenDml();
                }
  
            }

            if ( TIdM[7] != 0) { 
                // Coalesce turns a null bloka into false, so the test below always gets a boolean.
                SqlSetCommand( " SELECT coalesce(bloka,false) FROM mg_sprzedaz WHERE id = :id_s " , 0 );
                SqlAddParameterT<long>( "id_s" , TIdM[ 7 ] );
                SqlOpenQuery( 0 );
                TSB = ReadSelect( 0 );
                if ( TSB[0] ) {  
                    ShowM("Dokument należy do zablokowanej faktury!", "Magazyn", 0, 3);
                    result = false;
                    return;
                }
                // Any ledger entry joined to the sale blocks the operation.
                SqlSetCommand( " SELECT d.id FROM mg_sprzedaz s JOIN ks_dekret d ON d.id_mg_sprzedaz = s.id WHERE s.id = :id_s " , 0 );
                SqlAddParameterT<long>( "id_s" , TIdM[ 7 ] );
                SqlOpenQuery( 0 );
                TSK = ReadSelect( 0 );
                if ( IsSelect ) {  
                    ShowM("Dokument należy do zaksięgowanej faktury!", "Magazyn", 0, 3);
                    result = false;
                    return;
                }
            }

        }
    }
}

/*
 * Handles one screen's document lifecycle against PostgreSQL. A00 makes sure a validation function
 * `dekre_valid` exists, creating it if needed. It then sets the first-entry flag and draws the
 * visualisation through A01. A01 passes three document keys and a net/gross value to
 * `iksys.ks_dekre_wizual_sp` and prints the returned text on the canvas; A03 repeats that before
 * printing. A10 runs `dekre_valid` for the current id and module and shows any message it returns.
 * A05 writes six range fields back after printing. A13 refreshes the grid for two combo names,
 * except on its first call after A00.
 */
using System.Windows.Forms;
using System.Media;
using System.Net.Sockets;
using System.Linq;

using QualaTro.Algor;

using System.Drawing.Printing;
using System.Drawing.Text;

namespace QualaTro.Algor.F1.AvZakup
{
    public class SA07 : AlgorBase
    {        
        // Globals
        
        dynamic start_a0; // czy to pierwsze wejscie do ekranu
        
        // ================================
        // przed zapamiętaniem zapisu
        public void A00()
        {                
            // sprawdzam czy validacja zdefiniowana
            SqlSetCommand("SELECT to_regproc('public.dekre_valid')::text",0);
            // In PostgreSQL `to_regproc` yields NULL when no function of that name exists, so the
            // text cast comes back empty in that case.
            SqlOpenQuery(0);
            K=ReadSelect(0);
            
            // An empty result means `dekre_valid` is not yet defined in the database.
            if (IsEmpty(K[0])){

                // validacja niezdefiniowana - tworzę dekre_valid
                // dekre_valid powinien być tak zrobiony by wyłapywał olicytowane błędy przez DB
                s1=@"
            		CREATE OR REPLACE FUNCTION dekre_valid(_id bigint,_modul text)
            		  RETURNS text AS
            		$BODY$DECLARE
            		r record;
            		BEGIN
            		 if _modul='Z' then
            		 begin
            			select
                        replace(replace(replace(bbb.sklad::text, 'mx'::text, mg.macro_cc(bbb.s_npola, bbb.s_wpola, bbb.mx)), 'my'::text, mg.macro_cc(bbb.s_npola, bbb.s_wpola, bbb.my)), 'mz'::text, mg.macro_cc(bbb.s_npola, bbb.s_wpola, bbb.mz)) AS sklad
            
                        from (select
            			ARRAY['zlepr'::text, 'konto1'::text, 'konto2'::text, 'zalicz'::text, 'zero'::text, 'kat'::text,
            			      'mag'::text, 'sub1'::text, 'sub2'::text, 'sub3'::text, 'sub4'::text, 'sub5'::text, 'sub6'::text,
            			      'sub7'::text, 'sub8'::text, 'x'::text, 'ilosc'::text, 'wsvat'::text, 'kwota_zal'::text,
            			      'spzap'::text, 'wal'::text, 'vat'::text, 'nr_kontr'::text, 'projekt_nazwa'::text, 'kasa'::text,'xkwota'::text] AS s_npola,
            			ARRAY['','','','','','','','','','','','','','','','','','','','','','','','','',''] AS s_wpola
                        ,* from dekre where id=_id) bbb into r;
            
            		 exception when others then
            		    return coalesce(SQLSTATE,'')||' '||coalesce(SQLERRM,'');
            		  end ;
            		 end if;
            		RETURN '';
            		END
            		$BODY$
            		  LANGUAGE plpgsql VOLATILE
            		  COST 100;
            			";
                // The statement is sent as DML because it returns no rows. For module 'Z' the
                // created function selects the `dekre` row with its macros substituted and turns
                // any exception into "SQLSTATE message". In every other case it returns an empty
                // string.
                SqlSetCommand(s1);
                SqlOpenDml();                
            }
            
            // Set here so the next A13 call skips the grid refresh and only resets the flag.
            start_a0=true;
            
            // ==================================================
            // wero po zapamiętaniu
            A01();
        }
        
        // ================================
        // obsługa wyrafinowanego pdf-a         
        public void A01()
        {
            // These three values become the first three arguments of the visualisation procedure.
            T=ReadField2("tdekr","ldekr","modul");
            
            // netto czy brutto potrzebne do 
            T2=ReadField("netto_brutto");
            // Font is given as name, size and a style code, here Courier New at size 8.
            font=Tabl(new object[] {"Courier New",8,0});
            // Colours are semicolon-separated RGB components; "0;0;0" is black.
            color="0;0;0";
            colorR="125;0;0";
            
            // Nothing is drawn when the first key is empty, so a new unsaved document leaves the
            // canvas untouched.
            if (!IsEmpty(T[0]))
            {
                if (!IsEmpty(T[0]))
                {                    
                    // Procedura o nazwie ks_dekre_wizual_sp jest zdefiniowana na stronie gdzie Apar uruchamiany jest 
                    SqlSetCommand("SELECT iksys.ks_dekre_wizual_sp(:_tdekr::text, :_ldekr::text, :_modul::text,:_nb::text)");

                    
                    // wklepujemy parametry na potrzeby zapytania
                    SqlAddParameter("_tdekr",T[0]);
                    SqlAddParameter("_ldekr",T[1]);                          
                    SqlAddParameter("_modul",T[2]);

                    if (IsEmpty(T2[0]))
                    {
                        // An empty net/gross value is passed as a typed null, so the `::text` cast
                        // receives SQL NULL rather than an empty string.
                        SqlAddParameterT<long>("_nb",NULL);
                    } else {
                        SqlAddParameter("_nb",T2[0]);
                    }                                      
                    
                    // odpalam zapytanie
                    SqlOpenQuery(0);

                    // pobieram info o wydruku
                    TREJ=ReadSelect(0);                                
                    // Only the first returned column is drawn, in black at position (20,20),
                    // before the canvas is refreshed.
                    DrawString(TREJ[0],"font",color,20,20);
                    // odświeamy kanwę
                    RefreshPictureBox("SA07");                                                                                                                                                        
                }                    
            }                
            
        }
        
        // ===================================
        // przed wydrukiem            
        public void A03()
        {
            // Rebuilds the visualisation so the printout reflects the current field values.
            A01();
        }
        
        // =======================================
        // po wydruku
        public void A05()
        {
            iRec=PosCP();
            // Runs only when `PosCP` returns a positive value; zero or negative skips the
            // write-back.
            if (iRec>0){
                // dołączenie zarejestrowanych przebiegów w procedurze ks_dekre_wizual_sp
                T=ReadField("r_start","ksiegi_start","m_start","r_end","ksiegi_end","m_end");
            
                // Arguments alternate field name and value, and the values written are exactly the
                // six just read.
                SaveField
                    ("r_start",T[0],
                     "ksiegi_start",T[1],
                     "m_start",T[2],
                     "r_end",T[3],
                     "ksiegi_end",T[4],
                     "m_end",T[5]
                     );
                
            }            
        }

        // ========================================
        // sprawdzenie poprawności dokumentu
        public void A10()
        {
        // funkcja woła dekre_valid        
        
            T=ReadField("id","modul");
            // The explicit casts make the call match the function's (bigint, text) signature.
            SqlSetCommand(" SELECT dekre_valid(:_id::bigint,:_modul::text)");
            SqlAddParameterT<long>("_id",T[0]);
            SqlAddParameterT<string>("_modul",T[1]);
            
            SqlOpenQuery(0);
            KOM=ReadSelect(0);

            // `dekre_valid` returns an empty string on success and for modules other than 'Z', so
            // only a non-empty result is shown, as a message titled "Dekre".
            if (!IsEmpty(KOM[0]))
            {
                // zwrócono komunikat błędu
                ShowM(KOM[0],"Dekre",0,2);
            }                        
        }                      
        
        // =======================================
        // metoda wyzwalana mniej więcej na końcu metod zdefiniowanych dla głównego juwanta 
        public void A13()
        {
            // sprawdzam czy to pierwsze wejście w metodę A13
            if (!start_a0){

                // Both CBROK and CBMC1 refresh the SA07 grid; any other `Combo` value leaves it as
                // is.
                if (Combo=="CBROK")
                {
                    GridRefresh("SA07");
                }

                if (Combo=="CBMC1")
                {
                    GridRefresh("SA07");
                }
            }
            
            // Cleared on every call, so only the first A13 after A00 skips the refresh.
            start_a0=false;
        }
        
    }
}

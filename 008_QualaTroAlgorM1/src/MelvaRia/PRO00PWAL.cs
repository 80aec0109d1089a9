/*
 * Handles the actions of a project offer panel: loading access, checking for a closed project,
 * handling currency rates and VAT, refreshing counters and copying rate data. Handlers refuse by
 * setting result to false.
 */
using System.Linq;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MelvaRia
{
	public class PRO00PWAL : AlgorBase
	{
        public void A01() //Odczyt uprawnień
        {
            AnyUserPanel("PRO00PWAL");
        }
        public void A06() //Kontrola projektu zamkniętego
        {
            TP = ReadFieldPanel ( "PRO00"        , "id" );
            // The database function is asked about the panel's project id, and a false first value
            // means the project is closed.
            SqlSetCommand ( " SELECT produkcja.uprawnienia('Z'::text,:_id::text) ", 0 );
            SqlAddParameterT<string> ( 0 , "_id" , TP[0] );
            SqlOpenQuery  ( 0 , null );
            S  = ReadSelect (0);
            if ( !S[0] )
            {
                ShowM ( "Projekt zamknięty" , "Komunikat" , 0 , 2 );
                result = false;
                return;
            } 
        }
        public void A09() //Odczyt aktualnego kursu waluty
        {
            T = ReadField ( "id_ks_waluta" );
            if ( !IsEmpty ( T[0] ) )
            {
                T1 = ReadField2 ( "kurs" );
                // A zero rate clears the currency, rate date and table number, then sets result to
                // false.
                if ( ToDecimal ( T1[0] ) == 0 )
                    {
                        Show ( "Brak kursu" );
                        SaveField ( "id_ks_waluta" , NULL , "data_kurs" , NULL , "nr_tabeli" , NULL );
                        result = false;
                    }
            }
            TW = ReadField ( "id_ks_waluta" , "id" );
            if ( !IsEmpty ( TW[0] ) )
            {
                y = ShowM ( "Czy zmienić stawkę VAT na pozycjach na 0E" , "Komunikat" , 4 );
                // An answer of 6 counts as confirmation, and any other answer leaves the VAT rates
                // as they are.
                if ( y == 6 )
                {
                    // Every spec row of this offer gets the VAT id whose rate code is 0E.
                    SqlSetCommand (" UPDATE produkcja.projekt_oferty_spec SET id_sl_vat=(select id from sl_vat where st_vat='0E') WHERE id_projekt_oferty=:_id" , 0);
                    SqlAddParameterT <long> ( 0 , "_id" , TW[1] );
                    SqlOpenQuery ( 0 , null );
                    S = ReadSelect (0);
                    // The grid is reloaded so the changed rates show.
                    GridRefresh ( "PRO00PT" );
                }
            }
        }
        public void A10() //Odczyt sumalatorów
        {
            RefreshCounters ( "PRO00PT" );
        }
        public void A17() //zamiana kursów
        {
            // Rate date and table number are copied from panel HR20DRWAL only when the field is
            // "kurs".
            if ( KropkiField == "kurs" )
                {
                    TR = ReadFieldPanel ( "HR20DRWAL" , "data_kurs" , "nr_tabeli" );
                    SaveField ( "data_kurs" , TR[0] , "nr_tabeli" , TR[1] );
                }
        }

	}
}

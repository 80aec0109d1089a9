/*
 * Event hooks for the PRO10 form. A00 places the toolbar clocks on a tab. A04 checks the chosen
 * day before a record is added and keeps the resulting date in the shared field D. A05 writes D
 * into the new record's data field, so A04 must run first on the same instance. A09 and A11 ask
 * the database whether the project is open, and A13 refreshes the grid when the day changes.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO10 : AlgorBase
    {

        /* Ustawia zegarki na zakładce 'KARTA' */
        public void A00()
        {
            SetToolStripIndex( 0, 8, 6 ); // index ma numer zakładki gdzie zegarki muszą pojawiać się
        }
		
		public void A04()
        {
            r = GetToolStripValue( "PRO10", "PRO10_rok" );
            m = GetToolStripValue( "PRO10", "PRO10_mc" );
            d = ReadCombo( "CBDZIEN" );

            // A day combo value of ".*" means no single day is chosen, so the add is cancelled by
            // setting result to false.
            if ( d == ".*" )
            {
                ShowM("Przed dodaniem rekordu wybierz właściwy dzień","Komunikat",0,2);
                result = false;
                return;
            }
            
            // Sprawdza czy rekord dzień istnieje
            SqlSetCommand( " SELECT valid_data(:r::text||'-'||:m::text||'-'||:d::text,'1900-01-01'::text) ",0 );
            SqlAddParameterT<short>( "r", r );
            SqlAddParameterT<short>( "m", m );
            SqlAddParameterT<string>( "d", d );
            SqlOpenQuery( 0 );
            // D stays set after this method returns and is read later by A05.
            D = ReadSelect( 0 );
            if( ToString( D[ 0 ] ) == ToString( "1900-01-01" ) )
            {
                ShowM("Dany dzień w tym miesiącu nie istnieje","Komunikat",0,2);
                result = false;
                return;
            }
            
 
        }
		
        /* Sprawdzam czy istnieje w panel dane przy dodawanym rekordzie */
		
        
        public void A05()
        {
            // A position above zero means a row exists before the new one, so its opis is copied
            // into the new record.
            iRec = PosCP( 0 );

            // daje opis że przy kopiowania
            
            if( iRec > 0 )
            {
                T = ReadCP( 0, iRec - 1, "opis" );
                SaveField( "opis", T[0] );
            }
            
            // dla datownika
            
            SaveField( "data", D[0] );
        
        }

        /* Sprawdzam, czy Projekt otwarty */

		public void A09()
		{
            // T[0] is id_projekt and T[1] is data, bound to _id and d below.
            T = ReadFieldPanel( new string[]{ "PRO10", "id_projekt", "data" } );

            SqlSetCommand( " SELECT produkcja.uprawnienia_karty(:d::text,:_id::text) ",0 );
            SqlAddParameterT<string>(  "_id", T[0] );
            SqlAddParameterT<string>(  "d", T[1] );
            SqlOpenQuery( 0 );

            S = ReadSelect( 0 );
            if( !( bool )S[ 0 ] )
            {
                ShowM("Projekt zamknięty","Komunikat",0,2);
                result = false;
                return;
            }
        }


        /* Sprawdzam, czy Projekt otwarty */

		public void A11()
		{
            // Repeats the open-project check from A09 for a different event.
            T = ReadFieldPanel( new string[]{ "PRO10", "id_projekt", "data" } );

            SqlSetCommand( " SELECT produkcja.uprawnienia_karty(:d::text,:_id::text) ",0 );
            SqlAddParameterT<string>(  "_id", T[0] );
            SqlAddParameterT<string>(  "d", T[1] );
            SqlOpenQuery( 0 );

            S = ReadSelect( 0 );
            if( !( bool )S[ 0 ] )
            {
                ShowM("Projekt zamknięty","Komunikat",0,2);
                result = false;
                return;
            }
        }
        
        

        /* Zmiana dnia */
        public void A13()
        {
            // Only a change in the day combo reloads the grid.
            if(Combo == "CBDZIEN"){
                GridRefresh( "PRO10" );
            }
        }
    }
}

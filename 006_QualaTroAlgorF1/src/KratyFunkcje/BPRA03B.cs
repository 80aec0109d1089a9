/*
 * Shows the latest export and import times read from kraty tables and asks the user whether to
 * proceed. It then calls KratyPolaczDBLink. Only when connected to database edenz_kraty_p on port
 * 25432 does it generate orders through kraty.create_zlec_from_oferty and refresh grid PRR02.
 * Query slot 0 is reused for every statement, so each result is read before the next SqlSetCommand
 * replaces it.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BPRA03B : QualaTro.Algor.AlgorBase
	{
		public void A00( )
		{
			this.s1 =   @" 
                    SELECT to_char( (SELECT max(data) FROM kraty.tab_export WHERE operation='E') ,'DD.mm.yyyy HH24:MI:SS')::text,
                           to_char( (SELECT max(data) FROM kraty.tab_import WHERE operation='T') ,'DD.mm.yyyy HH24:MI:SS')::text
                ";
            this.SqlSetCommand( this.s1, 0 );
            this.SqlOpenQuery( 0 );
            // Index 0 holds the export time (operation E) and index 1 the import time (operation
            // T); the SQL value is NULL when no matching row exists.
            this.KOM = ( object[] )this.ReadSelect( 0 );
            this.y = this.ShowM( "Ostatni import danych nastąpił:  " + this.KOM[ 1 ] + "\n Ostatni eksport danych nastąpił: " + this.KOM[ 0 ] + "\n\n Czy chcesz uruchomić import danych ?", "Kraty", 4, 1 );
            // Any ShowM result other than 6 ends the method with no further work.
            if( this.y != 6 )
            {
				return;
            }
            this.SetCursor( 2, "Zintegrowany System Zarządzania Eden", "Trwa import danych", 2 );
            this.KratyPolaczDBLink( "" );
            this.SqlSetCommand( " SELECT current_database()::text, (select setting FROM pg_settings where name='port')::text " , 0 );
            this.SqlOpenQuery( 0 );
            this.BAZA = ( object[] )this.ReadSelect( 0 );
            // Both the database name and the port setting must match; otherwise only the plain
            // completion message appears.
            dynamic XXX = this.BAZA[ 0 ] == "edenz_kraty_p" && this.BAZA[ 1 ] == "25432";
             if( XXX )
             {
                 this.SetCursor( 2, "Zintegrowany System Zarządzania Eden", "Trwa generowanie nowych zleceń", 2 );
                 this.SqlSetCommand( " SELECT kraty.create_zlec_from_oferty() " , 0 );
                 this.SqlOpenQuery( 0 );
                 // The first column of the function's result is appended to the final message.
                 this.TLporz = ( object[] )this.ReadSelect( 0 );
                 this.GridSetComboSelectMyForm( "PRR02", "id_kro_zlec" );
                 this.GridRefreshForm( "Kraty", "PRR02" );
                 this.ShowM( "Import zakończony\n\n Generowanie zleceń zakończone\n " + this.ToString( this.TLporz[ 0 ] ), "Kraty", 0, 2 );
             }
             else{
                 this.ShowM( "Import zakończony", "Kraty", 0, 0 );
             }
		}
    }
}

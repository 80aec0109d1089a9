/*
 * Once the dialog returns 6, sets statu to false in na_slin for the selected record's id, then
 * removes that row from the NS01A grid and refreshes the NS01 form.
 */
namespace QualaTro.Algor.N1.NaFunkcje {
	public class BNS01ARCHRETURN: AlgorBase {
		/// <summary>
		/// Pbliczna metoda która jest
		/// wywolywana przez algorytm
		/// zdarzenia
		/// </summary>
		public void A00 () {
			il_rek = RecCount ();
			if ( il_rek > 0 ) {
				x = ShowM ( "Czy przywrócić indeks z archiwum do słownika indeksów?","Słownik indeksów archiwalnych", 4, 1 );
				if ( x == 6 ) {
					TGr = ReadField ( "id" );
					SqlSetCommand (" UPDATE na_slin SET statu = false WHERE id = :idd " );
					SqlAddParameter ( "idd" , TGr[0] );
					SqlOpenDml ();
					// Removal reuses the same field values read for the update, and runs after the
					// UPDATE executes.
					GridDeleteRek ( "NS01A" , TGr );
					GridRefreshForm ( "Narzędziownia","NS01" );
				}
			}
		}
	}
}

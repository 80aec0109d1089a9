/*
 * Once the dialog returns 6, runs the narz.numer_welbelor database function for the selected
 * record's id and refreshes the current panel.
 */
namespace QualaTro.Algor.N1.NaFunkcje {
	public class BNS01NUMER: AlgorBase {
		public void A00 () {
			il_rek = RecCount ();
			if ( il_rek > 0) {
				k = ShowM ( "Czy chcesz zmienić istniejący numer ?" , "Narzędziownia", 4, 1 );
				if ( k == 6 ) {
					pn = PanelName ();
					T = ReadField ( "id" );
					SqlSetCommand (" SELECT narz.numer_welbelor(:_id::bigint) " );
					// The id is bound as long to match the bigint cast in the query.
					SqlAddParameterT<long> ( "_id",T[0] );
					SqlOpenDml ();
					GridRefresh ( pn );
				}
			}
		}
	}
}

/*
 * Reads the row's lang field and, only when ShowM returns 6, passes TGr[0] to
 * kraty.lang_znacznik_kopiuj, then refreshes PRS15.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.F1.KratyFunkcje {
	public class BPRS15C: AlgorBase {

		public void A00(){
			TGr = ReadField( "lang" );
			k = ShowM("Czy chcesz przekopiować tekst faktury na nową wersję ?", "Kraty", 4, 1);
			if( k == 6 ) {
				SqlSetCommand(" SELECT kraty.lang_znacznik_kopiuj(:lang::text);", 0);
				SqlAddParameter("lang", TGr[0] );
				SqlOpenDml();
				GridRefresh("PRS15");
			}
		}
	}
}

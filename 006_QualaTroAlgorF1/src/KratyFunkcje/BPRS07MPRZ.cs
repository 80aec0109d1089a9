/*
 * Asks for confirmation; only when ShowM returns 6 does it run the kraty.create_cennik_sprz
 * database function, otherwise it shows a cancellation message.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.F1.KratyFunkcje {
	public class BPRS07MPRZ: AlgorBase {
		public void A00(){
			k = ShowM("Czy chcesz wygenerować nowy cennik sprzedaży w Kacicach?", "Kraty", 4, 1);
			if( k == 6 ) {
				SqlSetCommand("SELECT kraty.create_cennik_sprz()", 0);
				SqlOpenDml();
			} else {
				ShowM("Funkcja anulowana.", "Komunikat", 0, 2);
			}
		}
	}
}

/*
 * Copies the selected record's permissions to a new name and description through the database
 * function przepisz_upraw, once the user confirms, then refreshes the grid.
 */
namespace QualaTro.Algor.A1.Administracja {
	public class BAE09 : AlgorBase {

		public void A00() {
			il=RecCount();
			if (il>0) {
				T=(object[])ReadField2("id");
				y=ShowM("Czy przekopiować uprawnienia na nową nazwę ?","Administracja",4,1);

				if(y==6) {
					_nazwa=MyInputBox("TextBox","Podaj nową nazwę","");

					// A cancelled or empty answer ends the method before anything is written.
					if (_nazwa=="Cancel" || IsEmpty(_nazwa)) return;

					string opis=MyInputBox("TextBox","Podaj nowy opis","");

					if (opis=="Cancel" || IsEmpty(opis)) return;

					SqlSetCommand("SELECT przepisz_upraw(:id::int8, :nazwa::text, :opis::text)");
					SqlAddParameter("nazwa", _nazwa);
					SqlAddParameter("opis", opis);
					// Only the first value read from the id field is passed.
					SqlAddParameter("id", T[0]);

					SqlOpenDml();
					GridRefresh("AE09");
					ShowM("Przekopiowanie uprawinień zakończone.", "Administracja");
				}
			}
		}
	}
}

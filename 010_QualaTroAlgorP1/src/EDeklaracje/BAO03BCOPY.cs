/*
 * Asks for confirmation and a new version name, then copies the selected row's declaration through
 * a database function and refreshes the grid.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor.P1.EDeklaracje;

namespace QualaTro.Algor.P1.EDeklaracje
{
public class BAO03BCOPY : AlgorBase {
	public void A00()
	{

		T = (Object[])ReadField("id");
		y=ShowM("Czy przekopiować deklarację na nową nazwę ?", "Administracja", 4, 1);
		if (y == 6) {
			_wersja = MyInputBox("TextBox", "Podaj nową wersję deklaracji", "", "");
			// Cancelling or leaving the name empty ends without any database call.
			if (_wersja == "Cancel" || IsEmpty(_wersja)) return;
			SqlSetCommand("SELECT przepisz_dek(:id::bigint, :wersja::text)");
			SqlAddParameter("id", T[0]);
			SqlAddParameter("wersja",_wersja);
			SqlOpenDml();
			GridRefresh("AO03B");
		}
	}
}

}

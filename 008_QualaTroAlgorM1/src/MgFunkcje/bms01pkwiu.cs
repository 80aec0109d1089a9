/*
 * Asks the user for a new PKWiU, writes it to the mg_slin rows selected in the grid, then
 * refreshes the MS01 list.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
	public class BMS01PKWIU: AlgorBase
	{
		public void A00()
		{
			st = GridSelRow();////odczyt wskazanego wiersza
			
			if (IsEmpty(st))
			{
				ShowM("Nie zaznaczono żadnego indeksu.", "Komunikat", 0, 2);
				return;
			}
			
            p = "";
            p = MyInputBox("TextBox", "Podaj nowe PKWiU ", "", "");//edit box
            // Only the exact text "Cancel" stops here; any other answer, even an empty one, is
            // written.
            if (p=="Cancel") return;
			// The selection goes straight into the IN list; the new value is bound as the _pkwiu
			// parameter.
			s1=" \n                          	UPDATE mg_slin SET pkwiu = :_pkwiu WHERE id IN ("+st+")\n                      ";
			SqlSetCommand(s1);
			SqlAddParameter("_pkwiu",p);
			SqlOpenQuery();
			GridRefresh("MS01");// odświezenie okna listy
			ShowM("Zmiana zakończona.", "Komunikat", 0, 2);
		}													
	}
}

/*
 * Reads the worker and project fields; when both are filled it asks for optional remarks and
 * passes them, with the fixed 'E' argument, to the database function produkcja.czas_montazysci.
 * Returned text is shown as a message, otherwise three grids refresh. If either field is empty, it
 * lists what is missing and saves nothing.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO14STOP : AlgorBase
    {
        public void A00()
        {
            TGr = ReadField("pracownik","projekt");

            if (!IsEmpty(TGr[0]) && !IsEmpty(TGr[1])) {               
                ShowM("", "Komunikat", 0, 2);
                _uwagi = MyInputBox("TextBox", "Podaj ewentualne uwagi", "", "");
                // Cancelling the input box still saves the record, just with empty remarks.
                if (_uwagi == "Cancel") _uwagi = "";
                SqlSetCommand("SELECT produkcja.czas_montazysci(:_id_pracownik::bigint, :_id_projekt::bigint, :_uwagi::text, 'E'::text )", 0);
                SqlAddParameterT<long>("_id_pracownik", TGr[0]);
                SqlAddParameterT<long>("_id_projekt", TGr[1]);
                SqlAddParameter("_uwagi", _uwagi);
                SqlOpenQuery(0);
                KOM = ReadSelect();
                // An empty first value counts as success; any text is shown instead, and the grids
                // are then left unrefreshed.
                if (KOM[0] != "")
                {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }
                else
                {
                    GridRefresh("PRO14");
					GridRefresh("PRO14P");
                    GridRefreshMyForm("PRO10");
                }
            }
            else
            {
                
				// Each missing code adds its own line, so both can be reported together.
				opis = (IsEmpty(TGr[0]) ? "Brak zczytanego kodu dla pracownika! \n" : "");
                opis = opis + " " + (IsEmpty(TGr[1]) ? "Brak zczytanego kodu dla projektu! \n" : "");
                opis = opis + "\n Zapis do bazy nie nastąpi!!!";
                ShowM(opis, "Panel", 0, 2);
            }
            
        }
    }


}

/*
 * Records the end of a production run. It reads the employee, machine, project and order fields
 * and asks the operator for the produced quantity, defaulting to the order quantity, and for
 * optional remarks. It then passes these to produkcja.czas_maszyny with 'E'. Any returned text is
 * shown and the grid refresh is skipped; otherwise PRO12, PRO12P and PRO10 are refreshed. If the
 * employee, machine or order field is empty, nothing is saved and the missing ones are listed.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO12STOP:AlgorBase
    {
        public void A00()
        {            
            TGr = ReadField("pracownik","maszyna","projekt","zamowienie");
            // The project (TGr[2]) is not checked here, but it is still passed to the function
            // further down.
            if (!IsEmpty(TGr[0]) && !IsEmpty(TGr[1]) && !IsEmpty(TGr[3]))
            {
                ShowM("", "Panel");//czyszczenie panelu
                SqlSetCommand(" SELECT ilosc_1 FROM mg_zam_obce_poz WHERE id = :_id");
                SqlAddParameterT<long>("_id", TGr[3]);
                SqlOpenQuery();
                // IL[0] is the order line's ilosc_1 and is offered as the default answer in the
                // input box.
                IL = ReadSelect(0);
                _ilosc = MyInputBox("Currency", "Podaj wykonaną ilość", ToString(IL[0]), "");
                // Cancel or an empty answer leaves without saving, though PRO12 and PRO10 are
                // still refreshed.
                if (_ilosc == "Cancel" || IsEmpty(_ilosc))
                {
                    
                    ShowM("Zapis zakończenia anulowano", "Panel");
                    GridRefresh("PRO12");
                    GridRefreshMyForm("PRO10");
                    return;
                }
                if (!IsEmpty(IL[0]))
                {
                    // Example: order 100, entered 120, so a second box asks to correct or accept;
                    // whatever comes back is used unchecked.
                    if (ToInt(_ilosc) > IL[0])
                    {
                        
                        _ilosc = MyInputBox("Currency", "Uwaga !! Podałeś ilość wykonaną większą niż na zamówieniu!! \nMożesz ją poprawić lub zaakceptować", _ilosc, "");
                        if (_ilosc == "Cancel" || IsEmpty(_ilosc))
                        {                        
                            ShowM("Zapis zakończenia anulowano", "Panel");
                            GridRefresh("PRO12");
                            GridRefreshMyForm("PRO10");
                            return;
                        }
                    }
                }                
                _uwagi = MyInputBox("TextBox", "Podaj ewentualne uwagi","","");
                // Cancelling the remarks box does not abort; the record is saved with empty
                // remarks.
                if (_uwagi == "Cancel")
                { 
                    _uwagi = "";
                }

                SqlSetCommand("SELECT produkcja.czas_maszyny(:_id_pracownik::bigint, :_id_maszyna::bigint, :_id_projekt::bigint, :_id_zamowienie::bigint, :_ilosc::integer, :_uwagi::text, 'E'::text )");
                SqlAddParameterT<long>("_id_pracownik", TGr[0]);
                SqlAddParameterT<long>("_id_maszyna", TGr[1]);
                SqlAddParameterT<long>("_id_projekt", TGr[2]);
                SqlAddParameterT<long>("_id_zamowienie", TGr[3]);
                SqlAddParameterT<int>("_ilosc", _ilosc);
                SqlAddParameterT<string>("_uwagi", _uwagi);
                SqlOpenQuery();
                KOM = ReadSelect(0);
                // The function returns an empty string on success and message text otherwise.
                if (KOM[0]!="")
                {
                    ShowM(KOM[0],"Komunikat", 0, 2);
                    return;
                }
                GridRefresh("PRO12");
                GridRefresh("PRO12P");
                GridRefreshMyForm("PRO10");
                return;
            }
            // Each missing field adds its own line, and the fields that are present add only a
            // space.
            opis = ((IsEmpty(TGr[0])) ? "Brak zczytanego kodu dla pracownika! \n" : "") + " " +
                        ((IsEmpty(TGr[1])) ? "Brak zczytanego kodu dla maszyny! \n" : "") + " " +
                         ((IsEmpty(TGr[3])) ? "Brak zczytanego kodu dla zamówienia! \n" : "") +
                         "\n Zapis do bazy nie nastąpi!!!";
            ShowM(opis, "Panel", 0, 2);
        }
    }
}

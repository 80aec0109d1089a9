/*
 * Records a machine-service entry when the worker and machine codes are filled and the order and
 * quantity are empty: it asks for remarks, calls the database function produkcja.czas_maszyny,
 * then shows its message or refreshes the grids.
 */
using System.Windows.Forms;



namespace QualaTro.Algor.M1.Produkcja
{
    public class PRO12STOP2 : QualaTro.Algor.AlgorBase
    {
        public void A00()
        {
            TGr = ReadField("pracownik","maszyna","projekt","zamowienie","ilosc");
            // The projekt field, TGr[2], is not checked here.
            if (!IsEmpty(TGr[0]) && !IsEmpty(TGr[1]) && IsEmpty(TGr[3]) && IsEmpty(TGr[4]))
            {
                _uwagi = MyInputBox("TextBox","Podaj ewentualne uwagi", "Serwis maszyny","");
                // A cancelled input box yields "Cancel", which is replaced by an empty remark so
                // that word is not stored.
                if (_uwagi == "Cancel")
                {
                    _uwagi = "";
                }
                // Project, order and quantity are passed as typed nulls.
                SqlSetCommand("SELECT produkcja.czas_maszyny(:_id_pracownik::bigint, :_id_maszyna::bigint, null::bigint, null::bigint, null::integer, :_uwagi::text, 'E'::text )",0);
                SqlAddParameterT<long>("_id_pracownik", (TGr[0]));
                SqlAddParameterT<long>("_id_maszyna",(TGr[1]));
                SqlAddParameter("_uwagi",_uwagi);
                SqlOpenQuery(0);
                KOM = ReadSelect(0);
                // A non-empty first column from the function is shown as a message; only an empty
                // one leads to refreshing PRO12, PRO12P and PRO10.
                if (KOM[0] != "")
                {
                    ShowM("","Komunikat",0,2);
                    ShowM(KOM[0],"Komunikat",0,2);
                }
                else
                {
                    GridRefresh("PRO12");
                    GridRefresh("PRO12P");
                    GridRefreshMyForm("PRO10");
                }
            }
            else
            {
                ShowM("Dla serwisu maszyny mają być wypełnione tylko kody dla: \npracownika\n i\n maszyny!", "Panel",0,2);
            }
        }
    }
}

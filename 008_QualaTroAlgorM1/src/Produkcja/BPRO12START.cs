/*
 * Reads the scanned worker, machine, project, order and quantity codes. When worker, machine and
 * order are present, it calls the database function produkcja.czas_maszyny with these codes. It
 * then shows any message the function returns, or refreshes the PRO12, PRO12P and PRO10 grids.
 * Otherwise it lists the missing codes and does not save.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja

{
    public class BPRO12START : AlgorBase
    {
       
      
        public void A00()
        {
            TGr = ReadField(new string[] { "pracownik", "maszyna", "projekt", "zamowienie", "ilosc" });
            // Project (index 2) is not checked here but is still bound, and quantity (index 4) is
            // not passed to the query.
            if (!IsEmpty(TGr[0]) && !IsEmpty(TGr[1]) && !IsEmpty(TGr[3]))
            {
                SqlSetCommand(@"SELECT produkcja.czas_maszyny(:_id_pracownik::bigint, :_id_maszyna::bigint, :_id_projekt::bigint, :_id_zamowienie::bigint, null::integer, null::text, 'B'::text )");
                SqlAddParameterT<long>("_id_pracownik", TGr[0]); SqlAddParameterT<long>("_id_maszyna", TGr[1]);
                SqlAddParameterT<long>("_id_projekt", TGr[2]); SqlAddParameterT<long>("_id_zamowienie", TGr[3]);
                SqlOpenQuery();
                KOM = ReadSelect();
                // A non-empty first column is shown as a message in place of refreshing the grids.
                if (KOM[0] != "")
                {
                    ShowM("", "Komunikat", 0, 2);
                    ShowM(KOM[0], "Komunikat", 0, 2);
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
                opis = "";
                opis += IsEmpty(TGr[0]) ? "Brak zczytanego kodu dla pracownika! \n" : "";
                // Each of these lines adds a leading space even when its code is present.
                opis += " " + (IsEmpty(TGr[1]) ? "Brak zczytanego kodu dla maszyny! \n" : "");
                opis += " " + (IsEmpty(TGr[3]) ? "Brak zczytanego kodu dla zamówienia! \n" : "");
                opis += "\n Zapis do bazy nie nastąpi!!!";
                ShowM(opis, "Panel", 0, 2);
            }
        }

    }
}

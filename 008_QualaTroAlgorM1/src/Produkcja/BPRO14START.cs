/*
 * Reads the worker and project codes from the form and, only when both are present, passes them to
 * the database function produkcja.czas_montazysci; returned text is shown as a message, otherwise
 * the PRO14, PRO14P and PRO10 grids are refreshed.
 */
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO14START : AlgorBase
    {
        public void A00()
        {
            TGr = (object[])ReadField(new string[] { "pracownik", "projekt" });
            if (!IsEmpty(TGr[0]) && !IsEmpty(TGr[1]))
            {
                // The third argument is always null and the fourth is fixed at 'B'.
                SqlSetCommand("SELECT produkcja.czas_montazysci(:_id_pracownik::bigint, :_id_projekt::bigint, null::text, 'B'::text )");
                this.SqlAddParameterT<long>("_id_pracownik", TGr[0]);
                this.SqlAddParameterT<long>("_id_projekt", TGr[1]);
                SqlOpenQuery();
                KOM = (object[])ReadSelect();
                if (KOM[0] != "")
                {
                    ShowM("", "Komunikat", 0, 2);
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }
                else
                {
                    // Reached when the function returns no message text.
                    GridRefresh("PRO14");
                    GridRefresh("PRO14P");
                    GridRefreshMyForm("PRO10");
                }
            }
            else
            {
                // Each missing code adds its own line, so both can appear together.
                opis = ((IsEmpty(TGr[0])) ? "Brak zczytanego kodu dla pracownika! \n" : "");
                opis = opis + " " + ((IsEmpty(TGr[1])) ? "Brak zczytanego kodu dla projektu! \n" : "");
                opis = opis + "\n Zapis do bazy nie nastąpi!!!";
                ShowM(opis, "Panel", 0, 2);
            }
        }
    }
}

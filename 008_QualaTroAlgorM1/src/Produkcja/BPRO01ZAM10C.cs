/*
 * Moves the selected order to the project chosen in the PRO01 panel, after a database permission
 * check on the PRO00 project and a user confirmation, then refreshes the affected grids.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO01ZAM10C: AlgorBase
    {

        public void A00()
        {
            TP = (object[])ReadFieldPanel("PRO00", "id");
    SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text, :_id::text) ", 0);
    SqlAddParameterT<string>("_id", TP[0]);
    SqlOpenQuery(0);
    S = (object[])ReadSelect(0);
    // If the permission function returns false, the action stops with result set to false before
    // any order is read.
    if (!S[0])
    {
        ShowM("Projekt zamknięty", "Komunikat", 0, 2);
        result = false;
        return;
    }
    T = (object[])ReadField("id");
    T1 = (object[])ReadFieldPanel("PRO01", "id");
    // Nothing happens when no order id is selected.
    if (!IsEmpty(T[0]))
    {
        k = ShowM("Czy przenieść wybrane zamówienie do aktualnego projektu ?", "Komunikat", 4, 1);
        if (k == 6)
        {
            SqlSetCommand(" SELECT produkcja.zamowienie_zmiana_projektu(:idzam::bigint, :idkosz::bigint) ", 0);
            SqlAddParameterT<long>("idzam", T[0]);
            SqlAddParameterT<long>("idkosz", T1[0]);
            SqlOpenQuery(0);
            KOM = (object[])ReadSelect(0);
            // The database function's text reply is shown only when it is non-empty.
            if (KOM[0] != "") ShowM(KOM[0], "Komunikat", 0, 2);
            GridRefresh("PRO01ZAM10", T[0]);
            GridRefresh("PRO01", T1[0]);
            GridRefresh("PRO01Z");
        }
    }
        
        }
    }
}

/*
 * Asks for a source project number, copies its material list into the record selected in panel
 * PRO11B via a database function, refreshes grid PRO11MAT and shows the function's message.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO11MATD :AlgorBase
    {
        public void A00()
        {
            projekt = MyInputBox("TextBox", "Podaj numer projektu z którego chcesz \nprzepisać listę materiałów (Projekt-Wersja)", "", "");
            // A cancelled or empty entry stops before any database call.
            if (projekt == "Cancel") return;
            if (IsEmpty(projekt)) return;

            T = (object[])ReadFieldPanel("PRO11B", "id");

            SqlSetCommand(" SELECT produkcja.wiazki_mat_przepisz(:projekt::text,:id_projekt::bigint)");
            SqlAddParameterT<string>("projekt", projekt);
            // T[0] is the selected record's id, cast to bigint in the query.
            SqlAddParameterT<long>("id_projekt", T[0]);
            SqlOpenQuery();

            KOM = (object[])ReadSelect();
            GridRefresh("PRO11MAT");
            if (KOM[0] != "") 
                ShowM(KOM[0], "Komunikat", 0, 2);
        }

      
    }
}

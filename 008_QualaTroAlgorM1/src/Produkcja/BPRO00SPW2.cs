/*
 * Handles a confirm action on a production form. It reads the PRO00 panel id and asks the database
 * function produkcja.uprawnienia whether operation 'Z' is allowed. If it is, it calls
 * produkcja.pw_create with the PRO00P id and then refreshes the dependent grids and combo lists.
 */
using System.Windows;
using System.Windows.Forms;
using Microsoft.SqlServer.Server;

using QualaTro;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO00SPW2 : AlgorBase
    {

        public void A00() //zatwierdzenie
        {
            TP = ReadFieldPanel("PRO00", "id");
            SqlSetCommand(
            "  select produkcja.uprawnienia('Z'::text,:_id::text)");
            SqlAddParameterT<string>("_id", TP[0]);
            SqlOpenQuery();
            S = ReadSelect();

            // A false first column sets result to false and returns before anything is created.
            if (!S[0])
            {
                ShowM("Projekt zamknięty", "Komunikat", 0, 2);
                result = false;
                return;
            }

            T = ReadFieldPanel("PRO00P", "id");
            SqlSetCommand("select produkcja.pw_create(:_id::text, 1::integer)");
            SqlAddParameter("_id", T[0]);
            SqlOpenQuery();
            KOM = ReadSelect();
            // An empty string from pw_create means there is no message to show.
            if (KOM[0] != "")
                ShowM(KOM[0], "Komunikat", 0, 2);
            GridRefresh("PRO00SPW");
            GridRefreshMyForm("PRO00PT");
            GridRefreshMyForm("PRO00PDOW");
            GridRefreshMyForm("PRO00PDOWPOZ"); GridSetComboSelectMyForm("PRO00PDOWPOZ", "id_mg_slin"); ReloadComboData("PRO00PDOWPOZ_id_mg_slin");
            ReloadComboData("PRO00PT_id_mg_slin");
            GridSetComboSelectMyForm("PRO00PT", "id_mg_slin");
            ReloadComboData("PRO00SPW1_id_mg_slin");
            GridSetComboSelectMyForm("PRO00SPW1", "id_mg_slin");
            GridRefresh("PRO00SPW1", T[0]);
        }
    }
}

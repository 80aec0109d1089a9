/*
 * Creates a production record for the project row selected in panel PRO00P through the database
 * function, then reloads the PRO00SPW1 line combo and refreshes both grids so they show it.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO00SPW : AlgorBase
    {
        public void A01()
        {
            T = ReadFieldPanel("PRO00P", "id");
            st = T[0];

            // The id is cast to text and passed with 0 as the second integer argument; the call is
            // run as a statement, so nothing is read back.
            SqlSetCommand(" SELECT produkcja.pw_create(:st::text,0::int) ");
            SqlAddParameterT("st", st);
            SqlOpenDml();

            GridSetComboSelectMyForm("PRO00SPW1", "id_mg_slin");
            ReloadComboData(@"PRO00SPW1_id_mg_slin");
            GridRefresh("PRO00SPW");
            GridRefresh("PRO00SPW1");
        }
    }
}

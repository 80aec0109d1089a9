/*
 * A06 checks produkcja.uprawnienia with 'Z' for the id from panel PRO00; only if that check passes
 * does it store the id in idprojekt and run PROJEKTUPRAW.
 */
#region

#region

using System.Windows.Forms;
using QualaTro.Algor;

#endregion

#endregion

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO01P : AlgorBase
    {
        public void A06()
        {
            TP = ReadFieldPanel("PRO00", "id");
            SqlSetCommand(@" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
            SqlAddParameterT("_id", TP[0]);
            SqlOpenQuery(0);
            S = ReadSelect();
            // On a false result, A06 shows a message, sets result to false and returns before
            // RunAlgor.
            if (!S[0])
            {
                ShowM("Projekt zamknięty", "Komunikat", 0, 2);
                result = false;
                return;
            }
            T = ReadFieldPanel("PRO00", "id");
            idprojekt = T[0];
            RunAlgor("PROJEKTUPRAW");
        }

        /// <summary>
        /// Reloads the PRO01P grid.
        /// </summary>
        public void A10()
        {
            GridRefreshMyForm("PRO01P");
        }
    }
}

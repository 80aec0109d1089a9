/*
 * Calls the database function produkcja.uprawnienia with 'K'; if the first value read back is
 * false, hides the cena, wart0, pr_marzy and wart2 columns.
 */
#region

using System.Windows.Forms;
using QualaTro.Algor;

#endregion

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO01KO2 : AlgorBase
    {
        public void A00()
        {
            SqlSetCommand(@" SELECT produkcja.uprawnienia('K'::text,null::text) ");
            SqlOpenQuery(0);
            S = ReadSelect();
            // The columns stay visible unless the check returns false.
            if (!S[0])
            {
                HideColumn("cena", true);
                HideColumn("wart0", true);
                HideColumn("pr_marzy", true);
                HideColumn("wart2", true);
            }
        }
    }
}

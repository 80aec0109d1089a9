/*
 * Toggles the PRO18 toolbar list-number value: unless rows are marked in PRO18L, it copies the
 * current record's numer_listy into an empty value, otherwise clears it, then reruns
 * PRO18_nrlisty.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO18PL : AlgorBase
    {
        public void A00()
        {
            st = GridSelRow("PRO18L");
            // Marked rows mean several cut lists, so the function stops with a message.
            if (!IsEmpty(st))
            {
                ShowM("Funkcja działa tylko na pojedyńczej liście cięć a nie na listach zaznaczonych", "Produkcja", 0, 2);
                return;
            }

            T = ReadField(new string[] { "numer_listy" });

            lista = GetToolStripValue("PRO18", "PRO18_nrlisty");

            if (!IsEmpty(this.T[0]) && IsEmpty(lista))
            {
                SetToolStripValue("PRO18", "PRO18_nrlisty", this.T[0]);
                RunAlgor("PRO18_nrlisty", 3);
                return;
            }
            
            // Reached when the value was already set or the record has no number, so a repeat call
            // clears it.
            SetToolStripValue("PRO18", "PRO18_nrlisty", "");
            RunAlgor("PRO18_nrlisty", 3);
        }
    }
}

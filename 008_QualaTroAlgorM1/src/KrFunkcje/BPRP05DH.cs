/*
 * Shows a message titled "Kraty" asking the user to enter the order date range in the 'Data zlec.
 * od' and 'do' fields.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class BPRP05DH : AlgorBase
    {
        public void A00()
        {
            ShowM("W polach 'Data zlec. od' i 'do' należy podać zakres dat\n"
                + " w zakresie, których chcemy analizować zlecenia.", "Kraty", 0, 0);
        }
    }
}

/*
 * Stops adding an HS30 record when the year or month tool-strip value is ".", showing a warning
 * and setting result to false.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.P1.AvKadry
{
    public class HS30 : AlgorBase
    {
        public void A04() 
        {
            r = GetToolStripValue("HS30", "HS30_rok_kal");
            m = GetToolStripValue("HS30", "HS30_mc_kal");
            if ((r == ".") || (m == "."))
            {
                ShowM("Przed dodaniem rekordu wybierz właściwie 'Rok' i 'Miesiąc' !!!", "Komunikat", 0, 2);
                result = false;
            }
        }

    }

}

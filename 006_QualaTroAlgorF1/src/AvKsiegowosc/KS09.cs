/*
 * A04 shows a message and sets result to false when the KS09_rok tool strip value is ".", which
 * its message treats as no year chosen.
 */
using System.Windows.Forms;
using QualaTro.Algor;

#pragma warning disable CS1591

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KS09 : AlgorBase
    {
        public void A04() // KS09
        {
            rk = GetToolStripValue("KS09", "KS09_rok");
            if (rk == ".")
            {
                ShowM("Przed dodaniem rekordu wybierz rok", "Komunikat", 0, 2);
                result = false;
            }
        }
    }
}

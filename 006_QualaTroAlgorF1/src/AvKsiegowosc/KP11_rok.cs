/*
 * Reads the KP11_rok tool-strip value, converts it to an integer, passes it with mcKal to
 * MiesiacRok, and draws the result at 330,170.
 */
using System.Windows.Forms;

using QualaTro;
using QualaTro.Algor;
using QualaTro.Algor.F1;
using QualaTro.Algor.F1.AvKsiegowosc;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP11_rok : AlgorBase
    {
        public void A07()
        {
            rr = GetToolStripValue("KP11", "KP11_rok");
            prrmm = MiesiacRok(mcKal, ToInt(rr));
            DrawString(ToString(prrmm), "font1", color1, 330, 170);
        }
    }
}

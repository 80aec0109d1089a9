/*
 * Copies the year and books fields of panel KP05D into view variables :KP05DROK and :KP05DKSIEGI.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP05D : AlgorBase
    {
        public void A16()
        {
            T = ReadFieldPanel("KP05D", "rok", "ksiegi");
            SaveView(":KP05DROK", T[0]);
            SaveView(":KP05DKSIEGI", T[1]);
        }
    }
}

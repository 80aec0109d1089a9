/*
 * A00 only opens the panel named PRR02F2G.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class BPRR02F2G : AlgorBase
    {
        public void A00()
        {
            ShowPanel("PRR02F2G");
        }
    }
}

/*
 * A01 passes straight to the inherited KratyPaczkiDel1 routine.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class PACZKADEL1 : AlgorBase
    {
        public void A01()
        {
            KratyPaczkiDel1();
        }
    }
}

/*
 * A01 passes straight to the inherited KratyPaczkiUtw1 routine.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class PACZKAUTW1 : AlgorBase
    {
        public void A01()
        {
            KratyPaczkiUtw1();
        }
    }
}

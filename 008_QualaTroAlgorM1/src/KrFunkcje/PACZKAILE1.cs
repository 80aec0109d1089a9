/*
 * A01 passes straight to the inherited KratyPaczkiIle1 routine.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class PACZKAILE1 : AlgorBase
    {
        public void A01()
        {
            KratyPaczkiIle1();
        }
    }
}

/*
 * Three actions for packages: A00 runs the init routine, A01 runs the open routine, and A02
 * refreshes the related grids.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class PACZKI : AlgorBase
    {
        public void A00()
        {
            KratyPaczkiInit();
        }
        public void A01()
        {
            KratyPaczkiOpen();
        }
        public void A02()
        {
            // Both grids, PRR04 and PRR04A, are refreshed so they show the same data.
            GridRefreshMyForm("PRR04");
            GridRefreshMyForm("PRR04A");
        }
    }
}

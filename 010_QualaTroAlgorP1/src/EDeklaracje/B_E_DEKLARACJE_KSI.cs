/*
 * Refreshes the grid named E_DEKLARACJE_KSI when A01 is called.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.EDeklaracje
{
    public class B_E_DEKLARACJE_KSI : AlgorBase
    {
        public void A01()
        {
            GridRefresh("E_DEKLARACJE_KSI");
        }



    }
}

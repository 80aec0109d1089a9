/*
 * Three entry points drive inherited map calls: A00 calls MyMapsInit with true, A01 calls
 * GridRefresh with this class's name and then MyMapsView, and A33 calls MyMapsView alone.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01_MAPA : AlgorBase
    {
        public void A00()
        {
            MyMapsInit(true);
        }

        public void A01()
        {
            GridRefresh("PRR01_MAPA");
            MyMapsView();
        }

        public void A33()
        {
            MyMapsView();
        }
    }
}

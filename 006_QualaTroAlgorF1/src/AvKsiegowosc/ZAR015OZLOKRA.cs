


/*
 * Refreshes the ZAR01ROZLOKRA grid when A01 runs, doing nothing else.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class ZAR015OZLOKRA : AlgorBase
    {

        public void A01()
        {
            GridRefresh("ZAR01ROZLOKRA");
        }

    }
}

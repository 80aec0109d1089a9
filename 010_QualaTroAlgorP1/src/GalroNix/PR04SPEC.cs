/*
 * Two public methods call the inherited GridRefresh, each with its own fixed key.
 */
namespace QualaTro.Algor.P1.GalroNix
{
    public class PR04SPEC: AlgorBase 
    {
        public void A01()
        {
            GridRefresh("PR04SPEC");
        }
        public void A02()
        {
            GridRefresh("PR04");
        }

    }
}

/*
 * Two AlgorBase subclasses whose A03 methods each call RunAlgor with one shared name.
 */
namespace QualaTro.Algor.P1.CalbeTo
{
    public class PA18_ds0mc_prop : AlgorBase
    {
        public void A03()
        {
            RunAlgor("PA18_wynmc_prop", 3);
        }
    }
    public class PA18_funmc_prop : AlgorBase
    {
        public void A03()
        {
            // Same name and count as PA18_ds0mc_prop.A03 above.
            RunAlgor("PA18_wynmc_prop", 3);
        }
    }
}

/*
 * A05 hands the name KONTRKRA_askrot and 5 to the inherited RunAlgor.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    public class KONTRKRA_anip : AlgorBase
    {
        public void A05()
        {
            RunAlgor("KONTRKRA_askrot", 5);
        }
    }
}

/*
 * Passes one named algorithm and the number 3 to the inherited RunAlgor.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01SPECD_id_mg_slin
        : AlgorBase 
    {
        public void A03()
        {
          RunAlgor("PRR02SPECD_id_mg_slin", 3);
        }
    }
}

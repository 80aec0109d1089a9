/*
 * A01 only calls RunAlgor for PRR01D_id_mg_magazyny with argument 1.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR02D_id_mg_magazyny : AlgorBase
    {
        public void A01()
        {
            RunAlgor("PRR01D_id_mg_magazyny", 1);
        }
    }
}

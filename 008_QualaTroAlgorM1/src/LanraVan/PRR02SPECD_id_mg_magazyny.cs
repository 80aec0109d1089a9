/*
 * Delegates entirely to the algorithm PRR01SPECD_id_mg_magazyny, passing the argument 1.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR02SPECD_id_mg_magazyny : AlgorBase
    {
        public void A01()
        {
            RunAlgor("PRR01SPECD_id_mg_magazyny", 1);
        }
    }
}

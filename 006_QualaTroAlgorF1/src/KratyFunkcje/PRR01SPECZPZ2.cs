/*
 * Defines one method, A00, which hands a fixed name and zero to the inherited RunAlgor.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    using System.Windows.Forms;

    public class PRR01SPECZPZ2 : AlgorBase
    {
        public void A00()
        {

            RunAlgor("PRR02SPECZPZ", 0);
        }
    }
}

/*
 * A01 passes the key "ZAR01ROZLOKRA" to the inherited GridRefresh method.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvZakup
{
    public class ZAR01ROZLOKRA : AlgorBase
    {
        public void A01()
        {
            GridRefresh("ZAR01ROZLOKRA");
        }
    }
}

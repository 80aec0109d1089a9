/*
 * Reloads the grid identified by the key AE09SPEC when A01 is called.
 */
using System.Windows.Forms;
using System.Timers;

using Newtonsoft.Json.Linq;

using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
{
    public class AE09SPEC : AlgorBase
    {
        public void A01()
        {
            GridRefresh("AE09SPEC");

        }
    }
}

using System.Windows.Forms;
using System.Timers;

using Newtonsoft.Json.Linq;

using Eden.Simple;
using Eden.Simple.Json;
using QualaTro.Ed02;
using QualaTro.Algor;
using QualaTro.Daf;

namespace QualaTro.Algor.A1.Administracja
{
    public class AE09SPEC : AlgorBase
    {
        public void A01()
        {
            // Reloads the AE09SPEC grid so the specification list shows current data.
            GridRefresh("AE09SPEC");

        }
    }
}

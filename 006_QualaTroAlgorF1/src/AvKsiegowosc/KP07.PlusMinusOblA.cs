/*
 * Three entry classes each assign the inherited d, op and znak fields and only then call RunAlgor
 * for KP07A at step 0; they differ only in those values, and KP07OBL alone refreshes a grid first.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
using QualaTro.Algor.F1.AvKsiegowosc;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP07PLUS : AlgorBase
    {
        public void A00()
        {
            base.d=(false);
            base.op=(1);
            base.znak=("+");
            RunAlgor("KP07A", 0);
        }
    }
    public class KP07MINUS : AlgorBase
    {
        public void A00()
        {
            base.d = (false);
            // An op of -1 with a "-" znak is the only difference from KP07PLUS.
            base.op = (-1);
            base.znak = ("-");
            RunAlgor("KP07A", 0);
        }
    }
    public class KP07OBL : AlgorBase
    {
        public void A00()
        {
            // The KP07 grid is refreshed before the fields are assigned and before the run starts.
            base.GridRefresh("KP07");
            base.d=(true);
            base.op=(1);
            base.znak=("+");
            RunAlgor("KP07A", 0);
        }
    }

    public partial class KP07A : AlgorBase
    {
    }
}

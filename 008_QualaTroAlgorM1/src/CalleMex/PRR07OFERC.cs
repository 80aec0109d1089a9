/*
 * A00, the only handler, opens the base-class RTF editor.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR07OFERC : AlgorBase
    {
        public void A00()
        {
            base.RtfEdytor();
        }
    }
}

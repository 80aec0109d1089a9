/*
 * Sets the HeadingRows UI setting to 4 when A00 runs.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LantaRex
{
    public class OC_RECEPTURY : AlgorBase
    {
        public void A00()
        {
            ChangeUI("HeadingRows", 4);
        }
    }
}

/*
 * Hides the BMP10REZKAS button when the first value read from the :master_button view is BDP.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MP10 : AlgorBase
    {
        public void A00()
        {
            typ = "";
            TYP0 = ((object[])ReadView(":master_button"));
            // An empty first entry leaves typ empty, so nothing is hidden.
            if (!IsEmpty(TYP0[0])) {
                typ = ToString(TYP0[0]);
            }
            else {
                typ = "";
            }
            if (typ == "BDP") {
                HideButton("BMP10REZKAS", true);
            }
        }
    }
}

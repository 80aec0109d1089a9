/*
 * When the master panel name is PRR01, A01 passes button BPRR01SPECMAGP and true to HideButton.
 */
using System.Windows.Forms;

using QualaTro.Algor;


namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01SPECMAG : AlgorBase
    {
        public void A01()
        {
            pn = MasterPanelName();
            // For any other panel name, A01 stores it in pn and makes no further call.
            if (pn == "PRR01")
            {
                HideButton("BPRR01SPECMAGP", true);
            }
        }
    }
}

/*
 * Reads the PRR072SPEC_status tool strip value and passes a hide flag to HideButton for BPRR07A
 * and BPRR07C, where status B and A give the two buttons opposite flags.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR072SPEC_status : AlgorBase
    {
        public void A07()
        {
            status =GetToolStripValue("PRR072SPEC","PRR072SPEC_status");
            if (status == "B")
            {
                HideButton("BPRR07A", false);
                HideButton("BPRR07C", true);
            }
            else if (status == "A")
            {
                HideButton("BPRR07A", true);
                HideButton("BPRR07C", false);
            }
            else
            {
                // Any status other than A or B, including null or an empty string, passes false
                // for both buttons.
                HideButton("BPRR07A", false);
                HideButton("BPRR07C", false);
            }
        }

    }
}

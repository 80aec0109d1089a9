/*
 * A07 reads the PRR07_status tool-strip value and sets the flags of the BPRR07A and BPRR07C
 * buttons to match it.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR07_status : AlgorBase
    {
        
        public PRR07_status()
        {
        }
        
        public void A07()
        {
            this.@status = this.GetToolStripValue("PRR07", "PRR07_status");
            //  Obsługa widoczności przycisków przy zmianie statusu
            if (@status == "B")
            {
                // Statuses B and A give the two buttons opposite flags.
                this.HideButton("BPRR07A", false);
                this.HideButton("BPRR07C", true);
            }
            else
            {
                if (@status == "A")
                {
                    this.HideButton("BPRR07A", true);
                    this.HideButton("BPRR07C", false);
                }
                else
                {
                    // Any status other than A or B, including an empty value, passes false for
                    // both buttons.
                    this.HideButton("BPRR07A", false);
                    this.HideButton("BPRR07C", false);
                }
            }
        }
    }
}

/*
 * Reads the PRR10_grupid toolstrip value, saves it under ":PRR10_GRUPID", then shows the
 * PRRPROCESY panel.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR10_grupid:AlgorBase
    {
        public void A03()
        {
            var skupinaGrIds = GetToolStripValue("PRR10", "PRR10_grupid");
            
            SaveView(":PRR10_GRUPID", skupinaGrIds);
            ShowPanel("PRRPROCESY", "");
        }
    }
}

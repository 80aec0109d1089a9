/*
 * Runs the OP03GZAM1 algorithm with argument 1 after setting masterpanelname to OP03, but only
 * when the special panel is OP03GZAM1.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public class OP03 : AlgorBase
    {
        public void A16()
        {
            // For any other SpecPanelName, nothing is assigned or run.
            if (this.SpecPanelName == "OP03GZAM1")
            {
                this.masterpanelname = "OP03";
                this.RunAlgor("OP03GZAM1", 1);
            }
        }
    }
}

/*
 * Runs the algorithm named by tool strip value PKPS09UB_data_od, passing 3.
 */
namespace QualaTro.Algor.M1.ElnoRix
{

    public class PKPS09UB_kwota : AlgorBase
        {
        public void A03()
            {
            this.RunAlgor(this.GetToolStripValue("PKPS09UB", "PKPS09UB_data_od"), 3);
            }
        }
    }

/*
 * Picks which of the two columns czas_wyk_jm and czas_wyk_jm2 gets a true HideColumn flag, based
 * on whether the first value read from PRO18L's grupa2 panel is empty.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO18LSPEC : AlgorBase
    {
        public void A03()
        {
            this.T = this.ReadFieldPanel("PRO18L", "grupa2");

            // Each branch passes opposite flags, so exactly one of the pair is hidden.
            if (!IsEmpty(this.T[0]))
            {
                this.HideColumn("czas_wyk_jm", true);
                this.HideColumn("czas_wyk_jm2", false);
            }
            else
            {
                this.HideColumn("czas_wyk_jm", false);
                this.HideColumn("czas_wyk_jm2", true);
            }

        }
    }
}

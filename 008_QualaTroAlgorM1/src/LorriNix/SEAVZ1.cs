/*
 * Handlers for the SEAVZ1 form: A03 calls RefreshCounters, and A13 sets the BSEFAK1A button's
 * hidden flag from the despatch-advice kind on the SEAVZ1 tool strip.
 */
using System.Windows.Forms;
using Telbetix;
using QualaTro;
using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace QualaTro.Algor.M1.LorriNix
{
    public class SEAVZ1 : QualaTro.Algor.AlgorBase
    {
        public void A03()
        {
            RefreshCounters();
        }

        public void A13()
        {
            id_rej = GetToolStripValue("SEAVZ1", "SEAVZ1_despatchadvice_kind");
            // Only an exact "Z" passes true; any other value passes false.
            if (id_rej == "Z")
            { HideButton("BSEFAK1A", true); }
            else
            { HideButton("BSEFAK1A", false); }
        }
    }
}

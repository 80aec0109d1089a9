/*
 * A03 calls RefreshCounters, and A13 reads the credit-note kind from the SENOT1 tool strip to set
 * the BSEFAK1N button's hidden flag.
 */
using System.Windows.Forms;
using Telbetix;
using QualaTro;
using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace QualaTro.Algor.M1.LorriNix
{
    public class SENOT1 : QualaTro.Algor.AlgorBase
    {
        public void A03()
        {
            RefreshCounters();
        }

        public void A13()
        {
            id_rej = GetToolStripValue("SENOT1", "SENOT1_creditnote_kind");
            // Exactly "Z" passes true; other values pass false.
            if (id_rej == "Z")
            { HideButton("BSEFAK1N", true); }
            else
            { HideButton("BSEFAK1N", false); }
        }
    }
}

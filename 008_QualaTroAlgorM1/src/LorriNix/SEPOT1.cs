/*
 * A03 calls RefreshCounters, and A13 reads the receipt-advice kind from the SEPOT1 tool strip to
 * set the BSEFAK1G button's hidden flag.
 */
using System.Windows.Forms;
using Telbetix;
using QualaTro;
using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace QualaTro.Algor.M1.LorriNix
{
    public class SEPOT1 : QualaTro.Algor.AlgorBase
    {
        public void A03()
        {
            RefreshCounters();
        }

        public void A13()
        {
            id_rej = GetToolStripValue("SEPOT1", "SEPOT1_receiptadvice_kind");
            // Only an exact "Z" passes true; any other value passes false.
            if (id_rej == "Z")
            { HideButton("BSEFAK1G", true); }
            else
            { HideButton("BSEFAK1G", false); }
        }
    }
}

/*
 * A03 calls RefreshCounters, and A13 reads the order kind from the SEORD1 tool strip to set the
 * BSEFAK1H button's hidden flag.
 */
using System.Windows.Forms;
using Telbetix;
using QualaTro;
using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace QualaTro.Algor.M1.LorriNix
{
    public class SEORD1 : QualaTro.Algor.AlgorBase
    {
        public void A03()
        {
            RefreshCounters();
        }

        public void A13()
        {
            id_rej = GetToolStripValue("SEORD1", "SEORD1_order_kind");
            // Exactly "Z" passes true; other values pass false.
            if (id_rej == "Z")
            { HideButton("BSEFAK1H", true); }
            else
            { HideButton("BSEFAK1H", false); }
        }
    }
}

/*
 * Handlers for the SEFAK10 grid: A10 and A12 both refresh it, and A00 sets the hidden flag of its
 * sign column from the invoice type.
 */
using System.Windows.Forms;
using Telbetix;
using QualaTro;
using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace QualaTro.Algor.M1.LorriNix
{
    public class SEFAK10 : QualaTro.Algor.AlgorBase
    {
        public void A10()
        {
            GridRefresh("SEFAK10");
        }

        public void A12()
        {
            GridRefresh("SEFAK10");
        }

        public void A00()
        {
            // The invoice type comes from the SEFAK1 tool strip, not from SEFAK10's own.
            id_r = GetToolStripValue("SEFAK1", "SEFAK1_invoice_type");
            // Exactly "F" passes true; anything else passes false.
            if (id_r == "F")
            { HideColumn("SEFAK10", "sign", true); }
            else
            { HideColumn("SEFAK10", "sign", false); }
        }
    }
}

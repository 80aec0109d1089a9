/*
 * A00 sets the hidden flag of the SEFAK8 grid's sign column from the invoice type on the SEFAK1
 * tool strip.
 */
using System.Windows.Forms;
using Telbetix;
using QualaTro;
using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace QualaTro.Algor.M1.LorriNix
{
    public class SEFAK8 : QualaTro.Algor.AlgorBase
    {
        public void A00()
        {
            id_r = GetToolStripValue("SEFAK1", "SEFAK1_invoice_type");
            // Only "F" passes true; any other value passes false.
            if (id_r == "F")
            { HideColumn("SEFAK8", "sign", true); }
            else
            { HideColumn("SEFAK8", "sign", false); }
        }
    }
}

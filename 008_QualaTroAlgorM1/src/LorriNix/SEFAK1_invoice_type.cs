/*
 * A03 reads the SEFAK1 invoice type and, depending on whether it is "F", hides one of two
 * type-code columns and sets the SEFAK1K tabs' hidden flag.
 */
using System.Windows.Forms;
using Telbetix;
using QualaTro;
using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace QualaTro.Algor.M1.LorriNix
{
    public class SEFAK1_invoice_type : QualaTro.Algor.AlgorBase
    {
        public void A03()
        {
            id_r = GetToolStripValue("SEFAK1", "SEFAK1_invoice_type");
            if (id_r == "F")
            { 
                HideColumn("SEFAK1", "creditnotetypecode", true);
                HideTabs("SEFAK1K", true);
            }
            else
            { 
                // Neither branch calls HideColumn with false, so this method never reverses the
                // other branch's column hiding.
                HideColumn("SEFAK1", "invoicetypecode", true);
                HideTabs("SEFAK1K", false);
            }
        }
    }
}

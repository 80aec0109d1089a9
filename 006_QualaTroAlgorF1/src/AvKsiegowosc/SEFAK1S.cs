/*
 * A01 passes true or false to HideColumn for the SEFAK1S sign column, depending on the SEFAK1
 * invoice type; A02 refreshes SEFAK8 and SEFAK10.
 */
using QualaTro.Algor;
using System.Windows;

using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class SEFAK1S : AlgorBase
    {

        public void A01()
        {


            id_r = GetToolStripValue("SEFAK1", "SEFAK1_invoice_type");

            // The comparison is exact, so any value other than "F", empty included, passes false.
            if (id_r == "F") { HideColumn("SEFAK1S", "sign", true); } else { HideColumn("SEFAK1S", "sign", false); }

        }

        public void A02()
        {


            GridRefreshMyForm("SEFAK8");
            GridRefreshMyForm("SEFAK10");

        }


    }
}

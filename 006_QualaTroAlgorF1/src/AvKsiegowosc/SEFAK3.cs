/*
 * The invoice-type check from SEFAK1S drives the SEFAK3 sign column here; A10 and A12 run the same
 * refreshes of SEFAK8, SEFAK10 and SEFAK3.
 */
using QualaTro.Algor;
using System.Windows;

using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class SEFAK3 : AlgorBase
    {

        public void A00()
        {


            id_r = GetToolStripValue("SEFAK1", "SEFAK1_invoice_type");
            // HideColumn gets true only for type F; any other value, empty included, passes false.
            if (id_r == "F") { HideColumn("SEFAK3", "sign", true); } else { HideColumn("SEFAK3", "sign", false); }

        }

        public void A10()
        {

            GridRefreshMyForm("SEFAK8");
            GridRefreshMyForm("SEFAK10");
            // SEFAK3 itself is refreshed last, after the two other forms.
            GridRefreshMyForm("SEFAK3");

        }

        public void A12()
        {

            GridRefreshMyForm("SEFAK8");
            GridRefreshMyForm("SEFAK10");
            GridRefreshMyForm("SEFAK3");

        }


    }
}

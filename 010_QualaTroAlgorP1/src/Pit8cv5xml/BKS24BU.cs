/*
 * After confirmation, calls the database function modulf1.pit8cv5 once for the toolbar-selected
 * year, then refreshes the KS24B grid and reports completion.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using System.IO.Pipes;

namespace QualaTro.Algor.P1.Pit8cv5xml
{
    public class BKS24BU : AlgorBase
    {
        public void A00()
        {
            _rok = ToInt( GetToolStripValue("KS24B", "KS24B_rok"));
            k = ShowM("Czy chcesz dopisać osoby do deklaracji PIT 8C ?", "XML", 4, 1);
            if (k != 6)
            {
                return;
            }
            SqlSetCommand("select modulf1.pit8cv5(:idd::bigint) ", 0);
            // The year is bound to idd and cast to bigint.
            SqlAddParameter("idd", _rok);
            SqlOpenDml();
            GridRefresh("KS24B");
            ShowM("Dopisywanie osób do deklaracji PIT8c zakończone.", "", 0, 0);
        }
    }
}

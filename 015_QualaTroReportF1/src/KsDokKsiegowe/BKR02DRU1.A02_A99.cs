/*
 * Writes closing rows through DruP: the SUMA bil and SUMA pozabil values from tobr and tobrp, then
 * a header row and the d_ks and osoba values; A99 sets x to 1.
 */
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR02DRU1 : ReportBase
    {
        public void A02()
        {
            DruP("p04", "", "", "", "", "", "", "", "", "", "SUMA bil:", tobr[ 0 ], tobr[ 1 ]);
            // The flag passed to FormatDruk is true when either tobrp element is nonzero.
            FormatDruk("p04", tobrp[ 0 ] != 0 || tobrp[ 1 ] != 0);
            DruP("p04", "", "", "", "", "", "", "", "", "", "SUMA pozabil:", tobrp[ 0 ], tobrp[ 1 ]);
            DruP("p07", "", "", "", "", "", "", "", "", "", "", "Data księgowania:", "Osoba");
            DruP("p07", "", "", "", "", "", "", "", "", "", "", d_ks, osoba);
        }

        public void A99()
        {
            x = 1;
        }
    }
}

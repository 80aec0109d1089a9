/*
 * Reads the "id" field, fills Tpoz and Tpoz_g by the first id value, refreshes two counter sets,
 * then calls A40 only if Tpoz is non-empty.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR02NAPSPEC : AlgorBase
    {
        public void A03()
        {
            Tid = ReadField("id");
            Tpoz = DTVTabl("Rpoz", ToString(Tid[0]));
            Tpoz_g = DTVTabl("Rpoz_g", ToString(Tid[0]));
            RefreshCounters("OR02NAP");
            RefreshCounters("OR02NAPSPEC");
            // Only Tpoz's count decides this; an empty Tpoz skips A40 even when Tpoz_g has
            // entries.
            if (TablCount(Tpoz) > 0)
            {
                A40();
            };
        }
    }
}

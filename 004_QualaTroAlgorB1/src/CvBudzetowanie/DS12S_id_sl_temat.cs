/*
 * Reads id_sl_temat, selects the inspektorat of the sl_temat row with that id, and saves it into
 * the inspektor field.
 */
using System.Linq;

namespace QualaTro.Algor.B1.CvBudzetowanie {
    public class DS12S_id_sl_temat : AlgorBase {
        public void A03() {
                T=ReadField(new string[]{"id_sl_temat"});
            
            SqlSetCommand("select inspektorat from sl_temat where id=:id_temat ", 0);
            SqlAddParameterT<long>("id_temat", T[0]);

            SqlOpenQuery(0, null);
            R=(object[])ReadSelect(0);
            // Null is saved when no row matches.
            SaveField("inspektor", R == null || R.Length == 0 ? null : R[0]);
        }
    }
}

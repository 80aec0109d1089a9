/*
 * Sends the current record's id and the MR02S_bilosc toolstrip value to mg.kosztorys_podziel, then
 * refreshes grid MR02S.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class MR02SD : AlgorBase
    {
        public void A00()
        {
            T = (object[])ReadField("id");
            _ilosc = GetToolStripValue("MR02S", "MR02S_bilosc");
            SqlSetCommand(" SELECT mg.kosztorys_podziel(:_id::bigint,:ilosc::numeric) ");
            SqlAddParameter("_id", T[0]);
            // Bound as decimal to match the numeric cast in the SQL.
            SqlAddParameterT<decimal>("ilosc", _ilosc);
            SqlOpenQuery();
            IDREFRESH = (object[])ReadSelect(0);
            GridRefresh("MR02S");
        }
    }
}

/*
 * Runs kraty.szukaj keyed only by the PRP15_id_proc tool strip value, then refreshes the PRP15 and
 * PRP15M grids and clears three PRP15 fields.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    #region PRP15
    public class PRP15_id_proc : AlgorBase

    {

        public void A03()
        {

          _id = GetToolStripValue("PRP15","PRP15_id_proc");



                // The four leading arguments are typed nulls, so only the integer fifth argument
                // carries a value.
                SqlSetCommand("SELECT kraty.szukaj(null::smallint,null::text,null::text, null::text, :_id_proc::integer)");

                SqlAddParameter("_id_proc", _id);
                SqlOpenDml();
                GridRefresh("PRP15");
                 GridRefresh("PRP15M");
                   SetValue("PRP15", "id_proc", "");
                    SetValue("PRP15", "zlec", "");
                    SetValue("PRP15", "pac", "");
        }
    }
    #endregion
}

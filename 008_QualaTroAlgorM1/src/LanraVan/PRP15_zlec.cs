/*
 * Passes the PRP15_rok, PRP15_rej and PRP15_zlec tool strip values as the first three arguments of
 * kraty.szukaj, with the last two null, executes it, then refreshes the PRP15 and PRP15M grids and
 * clears three PRP15 fields.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    #region PRP15
    public class PRP15_zlec : AlgorBase

    {

        public void A03()
        {

            _rok = GetToolStripValue("PRP15","PRP15_rok");
            _rej=GetToolStripValue("PRP15","PRP15_rej");
            _zlec=GetToolStripValue("PRP15","PRP15_zlec");
            _pac=GetToolStripValue("PRP15","PRP15_pac");


                // Differs from the PRP15_pac search only in passing a null fourth argument.
                SqlSetCommand("SELECT kraty.szukaj(:_rok::smallint,:_rejestr::text,:_zlecenie::text, null::text, null::integer)");

                SqlAddParameter("_rok", _rok);
                SqlAddParameter("_rejestr", _rej);
                SqlAddParameter("_zlecenie", _zlec);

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

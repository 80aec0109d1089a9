/*
 * Passes four PRP15 tool strip values as the first four arguments of kraty.szukaj, with the
 * integer fifth argument null, executes it, then refreshes the PRP15 and PRP15M grids and clears
 * the id_proc, zlec and pac fields.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    #region PRP15
    public class PRP15_pac : AlgorBase

    {

        public void A03()
        {

            _rok = GetToolStripValue("PRP15","PRP15_rok");
            _rej=GetToolStripValue("PRP15","PRP15_rej");
            _zlec=GetToolStripValue("PRP15","PRP15_zlec");
            _pac=GetToolStripValue("PRP15","PRP15_pac");


                // Each :name placeholder is cast in SQL, so each bound value must convert to
                // smallint or text there.
                SqlSetCommand("SELECT kraty.szukaj(:_rok::smallint,:_rejestr::text,:_zlecenie::text, :_paczka::text, null::integer)");

                SqlAddParameter("_rok", _rok);
                SqlAddParameter("_rejestr", _rej);
                SqlAddParameter("_zlecenie", _zlec);
                SqlAddParameter("_paczka", _pac);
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

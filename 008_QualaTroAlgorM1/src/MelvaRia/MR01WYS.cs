/*
 * Calls a database function to insert a row when the current record was new, then refreshes both
 * grids. A09 must run before A10 so that r holds the new-record state.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class MR01WYS : Eden.Algor.AlgorBase
    {
        public void A01()
        {
            GridRefresh("MR01WYS");
        }

        public void A09()
        {
            r = IsNewRecord();
        }

        public void A10()
        {
            if (r)
            {
                T1 = ReadField("id");

                mpn = MasterPanelName();
                T = ReadFieldPanel(mpn, "id");
                st = GridSelRow(mpn);
                // When the master panel has no selected grid row, this falls back to the first id
                // read from that panel.
                if (IsEmpty(st))     st = T[0];

                SqlSetCommand(" SELECT produkcja.wysylka_wz_wstaw(:idw::bigint,:st::text) ");
                SqlAddParameterT<long>("idw", T1[0]);
                SqlAddParameterT<string>("st", st);
                SqlOpenDml();

                GridRefresh("MR01WYS", T1[0]);
                GridRefresh("MR01WYSWZ");
            }
        }
    }
}

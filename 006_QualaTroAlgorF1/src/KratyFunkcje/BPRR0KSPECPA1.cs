/*
 * Deletes the selected package through the database function kraty.palety_klient and then
 * refreshes the grids that show shipments, specifications and items.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRR0KSPECPA1 : AlgorBase
    {
        public void A00()
        {

            T = ReadFieldPanel("PRR06KSPECP1", "id");
            T1 = ReadFieldMaster("id", "id_kr_wysylki");
            st = GridSelRow("PRR06KSPECP1");
            // With no grid row selected, the id falls back to the first value read from the
            // panel's "id" field.
            if (IsEmpty(st)) st = ToString(T[0]);
            if (!IsEmpty(st))
            {
                SqlSetCommand(" SELECT kraty.palety_klient('delete'::text,null::bigint, :id_kr_paczki::text,null::bigint) ", 0);
                SqlAddParameter("id_kr_paczki", st);
                SqlOpenDml();
                GridRefresh("PRR06SPECA");
                // T1[1] is the second master field read above, and T1[0] is the first.
                GridRefresh("PRR06K", T1[1]);
                GridRefresh("PRR06KCD", T1[1]);
                GridRefresh("PRR06KSPEC", T1[0]);
                GridRefresh("PRR06KPOZ");
                // When the toolbar search box holds text, the find algorithm is rerun so the
                // filtered view is kept instead of a plain refresh.
                if (!IsEmpty(GetToolStripValue("PRR06KSPECP", "PRR06KSPECP_find")))
                {
                    RunAlgor("PRR06KSPECP_find", 5);
                }
                else
                {
                    GridRefresh("PRR06KSPECP");
                }
                GridRefresh("PRR06KSPECP1");
                RefreshCounters("PRR06KSPEC");
                PanelFocus("PRR06KSPECP");
            }
        }
    }
}

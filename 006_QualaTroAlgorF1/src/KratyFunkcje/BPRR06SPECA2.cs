/*
 * Deletes a record by passing its id to kraty.palety_ocynkownia with the 'delete' action, then
 * refreshes both grids and returns focus to PRR06SPECA.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRR06SPECA2: AlgorBase
    {
        public void A00()
        {
            T = ReadFieldPanel("PRR06SPECAD", "id");
            st = GridSelRow("PRR06SPECAD") ;
            // The selected grid row's id wins; the panel field value is only the fallback.
            if ( IsEmpty(st))
                st = ToString(T[0]);

            if (!IsEmpty(st))
            {

                SqlSetCommand("SELECT kraty.palety_ocynkownia('delete'::text,null::bigint, :id_kr_paczki::text)", 0);
                SqlAddParameter("id_kr_paczki", st);
                SqlOpenDml();

                GridRefresh("PRR06SPECA");
                // A non-empty find box reruns the find algorithm, so the filter stays applied
                // after the delete.
                if (!IsEmpty(GetToolStripValue("PRR06SPECA", "PRR06SPECA_find")))
                    RunAlgor("PRR06SPECA_find",5);
                else
                    GridRefresh("PRR06SPECA");
                GridRefresh("PRR06SPECAD");
            }
                
            PanelFocus("PRR06SPECA");
        }
    
    }
}

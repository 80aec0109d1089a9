/*
 * Fills a Word template with the v/k text pairs that finanse_wezwanie returns for the first id,
 * then refreshes grid FR05.
 */
using System.Linq;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFR05D1:AlgorBase
    {
        public void A00()
        {
            T = ReadField("id");
            // Without an id nothing runs.
            if (!IsEmpty(T[0]))
            {
                path = "";
                select = " select v, k from  public.finanse_wezwanie( :id ) x(v text, k text) ";
                panelName = PanelName();
                WordReplaceShow( path, select, T[0], panelName, "1");
                GridRefresh("FR05", T[0]);
            }


        }
    }
}

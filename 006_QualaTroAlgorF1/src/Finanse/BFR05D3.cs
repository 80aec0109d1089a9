/*
 * Reads the "id" field and, only when it is non-empty, passes a two-column query, that id, the
 * panel name and "3" to WordReplaceShow, then refreshes grid FR05.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFR05D3 : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id");
            // With an empty id nothing runs, so grid FR05 is not refreshed either.
            if (!IsEmpty(T[0]))
            {
                path = ("");
                select = (" select v, k from  public.finanse_wezwanie( :id ) x(v text, k text) ");
                panelName = PanelName();
                WordReplaceShow(path, select, T[0], panelName, "3");
                GridRefresh("FR05", T[0]);
            }
        }
    }
}

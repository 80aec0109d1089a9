/*
 * Reads the "id" field and, only when it is non-empty, passes a two-column query, that id, the
 * panel name and "2" to WordReplaceShow, then refreshes grid FR05.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFR05D2 : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id");
            if (!IsEmpty(T[0]))
            {
                path = ("");
                // The column definition list types both returned columns, v and k, as text.
                select = (" select v, k from  public.finanse_wezwanie( :id ) x(v text, k text) ");
                panelName = PanelName();
                WordReplaceShow(path, select, T[0], panelName, "2");
                GridRefresh("FR05", T[0]);
            }
        }
    }
}

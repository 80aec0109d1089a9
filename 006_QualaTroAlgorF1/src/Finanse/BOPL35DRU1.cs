/*
 * Each action reads the current id and, when it is not empty, passes WordReplaceShow a query of
 * text pairs from public.oplaty_wezwanie for that id, then refreshes grid OPL35. The actions
 * differ only in the last argument ("1", "2" or "3"). T, path, select and panelName are inherited
 * fields that every call overwrites.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Finanse
{
    public class BOPL35DRU1 : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id");
            // When the id is empty, nothing is shown or refreshed.
            if (!IsEmpty(T[0]))
            {
                path = "";
                // The alias x(v text, k text) declares the function's two text output columns, so
                // they can be selected as v and k.
                select = @" select v, k from  public.oplaty_wezwanie( :id ) x(v text, k text) ";
                panelName = PanelName();

                WordReplaceShow(path, select, T[0], panelName, "1");
                // The refresh runs only after WordReplaceShow returns.
                GridRefresh("OPL35", T[0]);
            }
        }

        public void A01()
        {
            T = ReadField("id");
            if (!IsEmpty(T[0]))
            {
                path = "";
                select = @" select v, k from  public.oplaty_wezwanie( :id ) x(v text, k text) ";
                panelName = PanelName();

                WordReplaceShow(path, select, T[0], panelName, "2");
                GridRefresh("OPL35", T[0]);
            }
        }

        public void A02()
        {
            T = ReadField("id");
            if (!IsEmpty(T[0]))
            {
                path = "";
                select = @" select v, k from  public.oplaty_wezwanie( :id ) x(v text, k text) ";
                panelName = PanelName();

                WordReplaceShow(path, select, T[0], panelName, "3");
                GridRefresh("OPL35", T[0]);
            }
        }
    }
}

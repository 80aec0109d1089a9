/*
 * Reads the current record id, passes the rows of public.finanse_odsetki_rz for that id to
 * WordReplaceShow, then refreshes grid FR04 with it.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFP13C : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id");
            // When the id field is empty, nothing is queried or refreshed.
            if (!IsEmpty(T[0]))
            {
                path = "";
                select = " select v, k from  public.finanse_odsetki_rz( :id ) x(v text, k text) ";
                panelName = PanelName(); 
                    WordReplaceShow(path, select, T[0], panelName, "");
                GridRefresh("FR04", T[0]);
            }
        }
    }
}

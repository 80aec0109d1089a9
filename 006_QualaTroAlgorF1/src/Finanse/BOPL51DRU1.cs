/*
 * Resolves the current record's id through the bank register to an id for proportional interest,
 * then shows the word-replace view built from that id and refreshes a grid with it.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Finanse
{
    public class BOPL51DRU1: AlgorBase
    {
        public void A00()
        {
            T = ReadField("id");
            if (!this.IsEmpty(T[0]))
            {
                // Only rows with i_update set qualify; coalesce falls back to the row's own id, so
                // a row 7 with null podst_ods yields 7.
                SqlSetCommand(@"select coalesce( rb.podst_ods[1]::bigint, rb.id ) from wpx_oplaty_rejestr_bank rb " +
                @" where rb.id = :id and i_update is not null  ");
                SqlAddParameter("id", T[0]);
                SqlOpenQuery(5);
                T = ReadSelect(5);
                if (IsSelect) 
                { 
                    if (!this.IsEmpty(T[0]))
                    {
                        path = "";
                        select = @" select v, k from  public.oplaty_odsetki_prop_bank( :id ) x(v text, k text) ";
                        panelName = PanelName();
                        WordReplaceShow( path, select, T[0], panelName, "" );
                        GridRefresh("OPL51A", T[0]);
                    }
                }
                else
                {
                    // Shown only when IsSelect is false, not when the returned value is empty.
                    ShowM("Rekord nie zawiera informacji o odsetkach proporcjonalnych.", "Opłaty");
                }
            }
        }
    }
}

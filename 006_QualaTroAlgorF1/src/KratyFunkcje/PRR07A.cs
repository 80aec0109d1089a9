/*
 * Moves orders to the archive after the user confirms. The ids come from the panel's selected grid
 * rows, or from the record's "id" field when nothing is selected. They go to a database function,
 * and then the grid is refreshed.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR07A : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id");
            panel = PanelName();
            st = GridSelRow(panel);

            // With no grid selection, the current record's id is used instead.
            if (IsEmpty(st))
            {
                st = ToString(T[0]);
            }

            if (!IsEmpty(st))
            {
                // More than one comma-separated part picks the plural question.
                if (SplitCount(ToString(st), ",") > 1)
                {
                    k = ShowM("Czy chcesz przenieść zaznaczone zamówienia do archiwum ?", "Kraty", 4, 1);
                }
                else
                {
                    k = ShowM("Czy chcesz przenieść zamówienie do archiwum ?", "Kraty", 4, 1);
                }
                // 6 equals DialogResult.Yes; any other answer leaves everything unchanged.
                if (k == 6)
                {
                    ProgressStart();

                    // The whole id string, commas included, is passed as one text parameter.
                    SqlSetCommand(" SELECT kraty.zamowienia_arch(:_st::text)", 0);
                    SqlAddParameter("_st", st);
                    SqlOpenDml();

                    GridRefresh(panel);
                    ProgressStop();
                }
            }
        }
    }
}

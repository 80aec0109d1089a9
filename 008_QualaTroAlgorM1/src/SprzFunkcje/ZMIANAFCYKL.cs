/*
 * Toggles the cyclic flag on sales records once the user confirms. If grid rows are selected it
 * acts on all of them; otherwise it acts on the current record. The grid is then refreshed.
 */
namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class ZMIANAFCYKL : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            // An empty grid skips everything, including the question.
            if (il > 0)
            {
                // TGr[0] holds the id, which the single-row branch uses for the update and the
                // refresh.
                TGr = ReadField(new string[] { "id", "b_cykliczna", "b_przepisana" });
                k = ShowM("Czy zmienić status faktury cyklicznej?", "Sprzedaż", 4, 1);
                if (k == 6)
                {
                    st = GridSelRow();
                    if (IsEmpty(st) == false)
                    {
                        // Using "not" flips each row on its own, so mixed selections stay mixed
                        // but inverted.
                        s1 = " UPDATE mg_sprzedaz SET b_cykliczna = not b_cykliczna WHERE id in (" + st + ")";
                        SqlSetCommand(s1);
                        SqlOpenQuery(0, null);
                        TW = ReadSelect(0);
                        GridRefresh("SR01");
                    }
                    else
                    {
                        SqlSetCommand(" UPDATE mg_sprzedaz SET b_cykliczna = not b_cykliczna WHERE id = :_idd::bigint", 0);
                        SqlAddParameter("_status", TGr[1]);
                        SqlAddParameter("_idd", TGr[0]);
                        SqlOpenQuery(0, null);
                        TW = ReadSelect(0);
                        // Passing the id refreshes the grid at the record just changed.
                        GridRefresh("SR01", TGr[0]);
                    }
                }
            }
        }
    }
}

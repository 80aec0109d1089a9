/*
 * Removes a case mark from a bank document once the user confirms, by calling a database function
 * with the panel's document id and the selected row's id and mark, then refreshing both grids and
 * showing any message the function returns.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKR05RAPOPLB : AlgorBase
    {
        public void A00()
        {
            T = ReadField(new string[] { "id", "znak_sprawy" });
            T1 = ReadFieldPanel(new string[] { "KR05RAP", "id" });
            // Nothing happens when the selected row has no id.
            if (!IsEmpty(T[0]))
            {
                y = ShowM("Czy usunąć znak sprawy z dokumentu bankowego ? ", "Komunikat", 4, 1);
                // Only the reply coded 6 runs the removal.
                if (y == 6)
                {
                    SqlSetCommand(" select wpx_skasuj_z_banku(:idb::bigint,:ido::bigint,:znak::text); ", 0);
                    SqlAddParameterT<long>("idb", T1[0]);
                    SqlAddParameterT<long>("ido", T[0]);
                    SqlAddParameterT<string>("znak", T[1]);
                    SqlOpenQuery(0);
                    // The first value of the query result is kept as the message to show.
                    KOM = ReadSelect(0);
                    // Both grids and the counters are refreshed before any message appears.
                    GridRefresh("KR05RAP", T1[0]);
                    GridRefresh("KR05RAPOPL", T[0]);
                    RefreshCounters("KR05RAP");
                    if (KOM[0] != "")
                        ShowM(KOM[0], "Komunikat", 0, 0);
                }
            }
        }
    }
}

/*
 * Marks packages in the PRRPACZKIREPACK grid as ready. It takes the selected row ids, or the
 * current record's id if none are selected, and looks up their package numbers to build a
 * confirmation prompt. When the prompt returns 6, it calls kraty.kompletacja_spawacz_repack and
 * reloads the grid.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRRPACZKIREPACK : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id", "id_paczki_repack", "ilosc_elem");
            st = GridSelRow("PRRPACZKIREPACK");
            // With no grid selection, the current record's id becomes the single-item list.
            if (IsEmpty(st))
                st = ToString(T[0]);
            if (!IsEmpty(st))
            {
                // st is a comma-separated id list, and the query returns the matching package
                // numbers sorted and joined by commas.
                select = "SELECT comma_concat(paczkanr::text) FROM ( SELECT paczkanr FROM kraty.kr_paczki WHERE id = ANY(string_to_array(:_st::text, ',')::bigint[]) ORDER BY paczkanr ) x";
                SqlSetCommand(select);
                SqlAddParameter("_st", st);
                SqlOpenQuery();
                NUM = ReadSelect(0);
                // A single number picks the singular wording, and several pick the plural.
                if (SplitCount(NUM[0], ",") == 1)
                    komunikat = "Czy chcesz zatwierdzić paczkę " + ToString(NUM[0]) + " jako gotową ?";
                else
                    komunikat = "Czy chcesz zatwierdzić paczki " + ToString(NUM[0]) + " jako gotowe ?";
                k = ShowM(komunikat, "Kraty", 4, 0);
                if (k == 6)
                {
                    OS = ReadView("PRR04SPAWACZ_OSOBA");
                    GRUPID = ReadView("GRUPID");
                    SqlSetCommand("SELECT kraty.kompletacja_spawacz_repack(:_grupid::integer, :_id_kr_paczki::bigint, :_st::text, :_operator::text );");
                    SqlAddParameter("_grupid", GRUPID[0]);
                    // The repack id comes from the current record, while st still carries every
                    // selected id.
                    SqlAddParameter("_id_kr_paczki", T[1]);
                    SqlAddParameter("_st", st);
                    SqlAddParameter("_operator", OS[0]);
                    SqlOpenDml();
                    // The grid is reloaded only after the database call, so it shows the state
                    // that call left.
                    GridRefresh("PRRPACZKIREPACK");
                    PanelFocus("PRRPACZKIREPACK");
                }
            }
        }
    }
}

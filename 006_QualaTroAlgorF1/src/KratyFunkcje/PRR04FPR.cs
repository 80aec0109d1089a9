/*
 * Deletes production lists for packages in a grid, after asking the user to confirm, and then
 * refreshes the related grids. A00 works on the selected rows, or on the current row when none is
 * selected. A01 works on every package of the current order. Both split a comma-separated id
 * string and call the database function once per id.
 */
using System.Linq;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR04FPR : AlgorBase
    {
        public void A00()
        {
            // one_row is a field, so it is reset on each call; it later picks keyed or full grid
            // refreshes.
            one_row = false;
            T = ReadField("id", "id_kr_zlec");
            st = GridSelRow();
            // With no selection, the current row's id is used instead, e.g. T[0] = 15 gives st
            // "15" and one_row true.
            if (IsEmpty(st))
            {
                st = ToString(T[0]);
                one_row = true;
            }

            if (!IsEmpty(st))
            {
                if (SplitCount(ToString(st), ",") > 1) k = ShowM("Czy chcesz skasować listy produkcyjne dla zaznaczonych paczek?", "Kraty", 4);
                else k = ShowM("Czy chcesz skasować listy produkcyjne dla wybranej paczki?", "Kraty", 4);
                // Only a result of 6 goes ahead; any other answer leaves without deleting.
                if (k == 6)
                {
                    // A second confirmation is asked only when several ids are selected.
                    if (SplitCount(ToString(st), ",") > 1)
                    {
                        l = ShowM("Potwierdź skasowanie list produkcyjnych dla zaznaczonych paczek ?", "Kraty", 4);
                        if (l != 6) return;
                    }
                    ID = SplitToTabl(st, ",");

                    // Each id is sent as its own call cast to bigint, so "3,7" runs two deletions.
                    foreach (var row in ID)
                    {
                        SqlSetCommand(" SELECT kraty.pa_realizacja_kasowanie(:idd::bigint); ");
                        SqlAddParameter("idd", row);
                        SqlOpenDml();
                    }

                    if (one_row == true)
                    {
                        GridRefresh("PRR04", T[0]);
                        GridRefresh("PACZKI2POZ", T[0]);
                    }
                    else
                    {
                        GridRefresh("PRR04");
                        GridRefresh("PACZKI2POZ");
                    }
                    GridRefreshMyForm("PRR04DOWRW");
                    GridRefreshMyForm("PRR04DOWRWPOZ");
                    GridRefreshMyForm("PRR03");
                        
                    // T[1] holds id_kr_zlec, so the order grid is refreshed on both paths.
                    GridRefresh("PRR02", T[1]);
                }
            }
        }

        public void A01()
        {
            T = ReadField("id_kr_zlec");
            // comma_concat folds all package ids of the order into one string; if IsEmpty rejects
            // it, the method ends without prompting.
            SqlSetCommand(" SELECT comma_concat(id::text) FROM kraty.kr_paczki WHERE id in (select id from kraty.kr_paczki where id_kr_zlec=:_id_kr_zlec) ");
            SqlAddParameterT<long>("_id_kr_zlec", T[0]);
            SqlOpenQuery();
            T2 = ReadSelect();
            st = T2[0];

            if (!IsEmpty(st))
            {
                k = ShowM("Czy chcesz skasować wszystkie listy produkcyjne danego zlecenia ?", "Kraty", 4);
                if (k == 6)
                {
                    if (SplitCount(ToString(st), ",") > 1)
                    {
                        l = ShowM("Potwierdź skasowanie wszystkich list produkcyjnych danego zlecenia ?", "Kraty", 4);
                        if (l != 6) return;
                    }
                    
                    ID = SplitToTabl(st, ",");

                    foreach (var row in ID)
                    {
                        SqlSetCommand(" SELECT kraty.pa_realizacja_kasowanie(:idd::bigint); ");
                        SqlAddParameter("idd", row);
                        SqlOpenDml();
                    }

                  
                        GridRefresh("PRR04");
                        GridRefresh("PACZKI2POZ");
                    GridRefreshMyForm("PRR04DOWRW");
                    GridRefreshMyForm("PRR04DOWRWPOZ");
                    GridRefreshMyForm("PRR03");
                        
                    // Only id_kr_zlec was read here, so T[0] is the order id.
                    GridRefresh("PRR02", T[0]);
                }
            }
        }
    }
}

/*
 * Calls the database function kraty.lp_rezerwuj once per id, taking ids from the grid's selected
 * rows or, if none are selected, from the current record's "id" field. Any text the calls return
 * is gathered into one message, and the related grids and counters are refreshed afterwards.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    // ReSharper disable InconsistentNaming


    public class BPRR04RW : AlgorBase
    {
        public void A00()
        {
            c = ",";
            kom = "";

            T = ReadField("id");
            st = GridSelRow();

            // With no grid selection, the first value of the "id" field is used instead.
            if (((IsEmpty(st)) == true))
            {
                st = ToString(T[0]);
            }

            // A selection such as "12,15" gives two ids, so the loop runs twice.
            TID = SplitToTabl(st, c);

            if (((IsEmpty(TID[0]) != true)))
            {
                k = ShowM("Czy chcesz wygenerować dokumenty RW ?", "Kraty", 4, 1);

                if ((k == 6))
                {

                    ProgressStart();

                    foreach (var idd in TID)
                    {
                        SqlSetCommand(" SELECT kraty.lp_rezerwuj(2 :: integer, :idd :: bigint)");


                        SqlAddParameterT<long>("idd", idd);
                        SqlOpenQuery();

                        ST = ReadSelect();

                        // Only non-empty first-column results are added, each on its own line.
                        if (((IsEmpty(ST[0]) != true)))
                        {
                            kom = kom + "\n" + ST[0];
                        }

                        GridRefresh("PRR04", ToInt(idd));
                    }

                    // The message appears only when some call returned text; the refreshes below
                    // run either way.
                    if ((kom != ""))
                    {

                        ShowM(("Dokumenty RW nie są kompletne \n" + kom), "Kraty", 0, 2);
                    }

                    GridRefresh("PRR04DOWRW");
                    GridRefresh("PRR04DOWRWPOZ");
                    GridRefresh("PRR04B");
                    RefreshCounters("PRR04");

                    ProgressStop();
                }
            }
        }
    }
}

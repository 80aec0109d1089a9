/*
 * Once the user confirms, sends the selected PA18 grid ids, or the current id field, to
 * place.przeszeregowanie in mode 5, then refreshes PA18 and shows any message the function
 * returns.
 */
namespace QualaTro.Algor.P1.Place
{
    public class BPA18C : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id");
            st = GridSelRow();
            // With no grid selection, only the first value of the id field is used.
            if (IsEmpty(st))
            {
                st = ToString(T[0]);
            }
            st = ToString(st);

            z = ShowM("Czy dopisać dane do angażu ?", "Płace", 4, 1);
            if (z == 6)
            {
                SqlSetCommand("select place.przeszeregowanie(5::int,''::text,''::text,0::numeric,''::text,''::text,:_st::text)");
                SqlAddParameterT<string>("_st", st);
                SqlOpenQuery();
                KOM = ReadSelect();
                c = ",";
                // More than 20 comma-separated ids reload the whole grid; fewer refresh each row
                // by id, e.g. "4,9" refreshes two rows.
                if (SplitCount(st, c) > 20)
                {
                    GridRefresh("PA18");
                }
                else
                {
                    TI = SplitToTabl(st, c);
                    foreach (object s in TI)
                    {
                        GridRefresh("PA18",ToInt(s));
                    }
                }

                // An empty first result means there is no message to show.
                if (KOM[0] != "")
                {
                    ShowM(KOM[0],"Komunikat",0,2);
                }
            }
        }
    }
}

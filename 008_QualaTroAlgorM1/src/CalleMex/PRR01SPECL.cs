/*
 * Runs a chain of database functions for the master record's id. It calls a generator function and
 * refreshes a grid; if rows then exist, it validates the current row, stops on a returned message,
 * runs a calculation chosen by the row's kind, records the validation result and runs the offer
 * calculation. The production-data step and the final refreshes run either way.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01SPECL : AlgorBase
    {

        public void A00()
        {
            TM = (object[])ReadFieldMaster("id");
            SqlSetCommand(" SELECT kraty.create_zlec_ceny_m_oz(:_id::bigint,'O'::text) ");
            SqlAddParameter("_id", TM[0]);
            SqlOpenDml();
            GridRefresh("PRR01LM");

            il = RecCount();
            // With zero rows, validation and calculation are skipped, but the production-data step
            // below still runs.
            if (il > 0)
            {
                TR = (object[])ReadField("id", "rodzaj");
                SqlSetCommand(" SELECT kraty.walidacja(:idd,'O'::text) ");
                SqlAddParameterT<long>("idd", TR[0]);
                SqlOpenQuery();
                S = (object[])ReadSelect(0);
                // A non-empty first column stops the method here, before any calculation or later
                // refresh.
                if (!IsEmpty(S[0]))
                {
                    ShowM(S[0], "Komunikat", 0, 2);
                    return;
                }

                if (TR[1] != "RK") //kratomaty
                {
                    // KW and SW take the first calculation; any other kind except RK takes the
                    // second.
                    if (TR[1] == "KW" || TR[1] == "SW")
                    {
                        ObliczKrateMate(true);
                    }
                    else
                    {
                        ObliczZgrzewane(true);
                    }
                }

                SqlSetCommand(" SELECT kraty.walidacja_wynik(:idd,'O'::text) ");
                SqlAddParameterT<long>("idd", TM[0]);
                SqlOpenDml();

                GridRefresh("PRR01SPEC", TR[0]);
                GridRefresh("PRR01", TM[0]);

                SqlSetCommand(" SELECT kraty.kalkulacja_oferta(:idd) ");
                SqlAddParameterT<long>("idd", TR[0]);
                SqlOpenDml();
            }

            SqlSetCommand(" SELECT kraty.dopisz_dane_produkcyjne_oz(:idd,'O'::text) ");
            SqlAddParameterT<long>("idd", TM[0]);
            SqlOpenDml();

            GridRefresh("PRR01DP");
            GridRefresh("PRR01MM");
            RefreshCounters("PRR01MMO");
            GridRefresh("PRR01CM");
            RefreshCounters("PRR01CMO");
            GridRefresh("PRR01KP");
            RefreshCounters("PRR01KPO");
            GridRefresh("PRR01KL");
            RefreshCounters("PRR01KLO");
            GridRefresh("PRR01SPECDP");

        }

    }

}

/*
 * Runs a chain of database functions for the current master record and refreshes grids between
 * steps. It first calls a creation function for the master id. If the refreshed grid has rows, it
 * validates the current row and stops with a message when validation returns text. It then runs a
 * calculation routine chosen by the row's rodzaj value, records the validation result and runs the
 * calculation function. Production data is appended unless validation stopped the method, and the
 * dependent grids and counters are refreshed.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR02SPECL : AlgorBase
    {
        public void A00()
        {
            // The master id is reused for the creation, validation-result and production-data
            // calls, while TR[0] keys the row-level calls.
            TM = ReadFieldMaster("id");
            SqlSetCommand(" SELECT kraty.create_zlec_ceny_m_oz(:_id_zlec::bigint,'Z'::text) ");
            SqlAddParameterT<Int64>("_id_zlec", TM[0]);
            SqlOpenDml();

            GridRefresh("PRR01LM");

            il = RecCount();
            // With no rows, row-level validation and calculation are skipped, but production data
            // is still appended below.
            if (il > 0)
            {
                TR = ReadField("id", "rodzaj", "id_kr_zlec");

                SqlSetCommand(" SELECT kraty.walidacja(:idd,'Z'::text) ");
                SqlAddParameterT<Int64>("idd", TR[0]);
                SqlOpenQuery();
                S = ReadSelect();

                // A non-empty validation result ends the method here, so no validation result or
                // production data is written.
                if (!IsEmpty(S[0]))
                {
                    ShowM(S[0], "Komunikat", 0, 2);
                    return;
                }

                // "RK" rows skip both routines; "KW" and "SW" use ObliczKrateMate, and any other
                // value uses ObliczZgrzewane.
                if (TR[1] != "RK")
                {
                    if (TR[1] == "KW" || TR[1] == "SW")
                    {
                        ObliczKrateMate(false);
                    }
                    else
                    {
                        ObliczZgrzewane(false);
                    }
                }

                SqlSetCommand(" SELECT kraty.walidacja_wynik(:idd,'Z'::text) ");
                SqlAddParameterT<Int64>("idd", TM[0]);
                SqlOpenDml();
                GridRefresh("PRR02SPEC", TR[0]);
                GridRefresh("PRR02", TM[0]);

                SqlSetCommand(" SELECT kraty.kalkulacja( :idd)");
                SqlAddParameterT<Int64>("idd", TR[0]);
                SqlOpenDml();
            }

            SqlSetCommand(" SELECT kraty.dopisz_dane_produkcyjne_oz(:idd,'Z'::text) ");
            SqlAddParameterT<Int64>("idd", TM[0]);
            SqlOpenDml();

            // These refreshes come after the append, so the grids and counters show the newly
            // written production data.
            GridRefresh("PRR02SPECDP");
            GridRefresh("PRR02DP");
            GridRefresh("PRR02MM");
            RefreshCounters("PRR02MMO");
            GridRefresh("PRR02CM");
            RefreshCounters("PRR02CMO");
            GridRefresh("PRR02KP");
            RefreshCounters("PRR02KPO");
            GridRefresh("PRR02KL");
            RefreshCounters("PRR02KLO");
        }
    }
}

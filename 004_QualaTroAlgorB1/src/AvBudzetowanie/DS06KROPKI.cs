/*
 * Event handlers for an object form. A01 sets up the module and version and runs COMBOSUB with a
 * sub-grid. A09, only for firm "PEC", fills lporz with the next free number. A11 checks three
 * tables for rows that still point to the object and refuses deletion if any exist.
 */
using System.Linq;

using QualaTro.Algor;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public class DS06KROPKI : AlgorBase
    {
        public void A01()
        {
            my_modul = "P";                      // Planowanie  pod zadania

            W = ReadFieldMaster("wersja");
            Wersja_RK = Tabl(W, 0, rok, 0);  // 0 - budzet; CC - nie wersja czeska !!!

            // subGrid is set before RunAlgor so that COMBOSUB runs with it already on.
            subGrid = true;
            RunAlgor("COMBOSUB");
        }

        public void A09() // on exit
        {
            if (idfirm == "PEC")
            {
                DZ = ReadField("sub3", "lporz");      // taki Dzial
                // DZ[1] is the second value read, lporz. An existing number is kept, and only an
                // empty one is filled.
                if ( IsEmpty(DZ[1]) )
                {
                    // Next order number is the current maximum plus one within this version and
                    // department; with no rows the maximum is taken as 0, so the first number
                    // is 1.
                    SqlSetCommand("select coalesce(max(lporz),0)+1 from sl_obiekt where wersja=:w and sub3=:dz");
                    SqlAddParameterT<string>("dz", DZ[0]);          // odseparowanie od roku
                    SqlAddParameterT<string>("w", W[0]);
                    SqlOpenQuery();
                    EX = ReadSelect();
                    SaveField("lporz", EX[0]);
                }
            }
        }

        public void A11() // Before delete
        {
            OB = ReadField("id");
            s1 = @"select
            		 exists (select 1 from ks_plan_b where id_sl_obiekt=:id),
            		 exists (select 1 from ks_plandow_poz where id_sl_obiekt=:id),
            		 exists (select 1 from ks_meldunki where id_sl_obiekt=:id)
            		";
            // One row comes back with three booleans in the order of the subqueries, read as
            // EX[0], EX[1] and EX[2].
            SqlSetCommand(s1);
            SqlAddParameter(":id", OB[0]);
            SqlOpenQuery();
            EX = ReadSelect();
            // The checks run in order and return at the first hit, so only one message is shown.
            // With no hits, result is left as it was.
            if (EX[0])
            {
                ShowM("Przed skasowaniem obiektu należy najpierw wykasować wszystkie pozycje w \npozycjach planu szczegółowego RMPK");
                result = false;
                return;
            }
            if (EX[1])
            {
                ShowM("Przed skasowaniem obiektu należy najpierw wykasować wszystkie pozycje w \ndokumentach planu z tym obiektem");
                result = false;
                return;
            }
            if (EX[2])
            {
                ShowM("Przed skasowaniem obiektu należy najpierw wykasować wszystkie \nmeldunki dla danego obiektu");
                result = false;
                return;
            }

        }
    }
}

/*
 * Runs checks for panel actions. A04, A06 and A11 read the id from the PRO00 panel and pass it to
 * the database function produkcja.uprawnienia. When the first returned value is false, they show a
 * message, set result to false and return early. A11 also checks a pw row for linked rows. A10 and
 * A12 refresh the PRO00PT counters.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO00PT : AlgorBase
    {
        public void A04()
        {
            TP = ReadFieldPanel("PRO00", "id");
            SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
            SqlAddParameterT<string>("_id", TP[0]);
            SqlOpenQuery();
            S = ReadSelect();
            // When the check passes, result is left unchanged.
            if(!S[0]) { ShowM("Projekt zamknięty","Komunikat",0,2); result = false; return;}
        }

        public void A06()
        {
            TP = ReadFieldPanel("PRO00", "id");
            SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
            SqlAddParameterT<string>("_id", TP[0]);
            SqlOpenQuery();
            S = ReadSelect();
            if(!S[0]) { ShowM("Projekt zamknięty","Komunikat",0,2); result = false; return;}
        }

        public void A10()
        {
            RefreshCounters("PRO00PT");
        }

        public void A11()
        {
            TP = ReadFieldPanel("PRO00", "id");
            SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
            SqlAddParameterT<string>("_id", TP[0]);
            SqlOpenQuery();
            S = ReadSelect();
            // The same check as in A04 must pass before the pw row is looked at.
            if(!S[0])
            { ShowM("Projekt zamknięty","Komunikat",0,2); result = false; return;}
            T = ReadField("pw", "id");
            // When T[0] is empty, the lookup is skipped and result is left unchanged.
            if(!IsEmpty(T[0]))
            {
                SqlSetCommand(" SELECT exists (select 1 from mg_velsavik_pozycje where name_table='oferty_spec' and id_table=:_id) ");
                // T[1] is bound as a long and matched against id_table for rows whose name_table
                // is 'oferty_spec'.
                SqlAddParameterT<long>("_id", T[1]);
                SqlOpenQuery();
                S = ReadSelect();
                // Any matching row blocks the action.
                if(S[0]) { ShowM("Istnieje  utworzony dokument magazynowy do tej pozycji","Komunikat",0,2); result = false; return;}
            }
        }

        public void A12()
        {
            // Does the same refresh as A10.
            RefreshCounters("PRO00PT");
        }


    }

}

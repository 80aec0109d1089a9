/*
 * Fills the contract combo list, then blocks the chosen contract when its payroll for the selected
 * year and month is already closed, by showing a message and setting result to false.
 */
using System.Linq;
using System.Data.SqlClient;

using t=System.Threading.Tasks;

using System.Runtime.CompilerServices;
using Donet=System.Data.OleDb;
using an=System.Collections.Generic;

namespace QualaTro.Algor.P1
{
    namespace AvKadry
    {
        public partial class HB04 : AlgorBase
        {
            /// <summary>
            /// Each combo row takes id as the stored value and surname, first name and nr_prac
            /// joined by spaces as the label, ordered by surname.
            /// </summary>
            public void A06() { sel = "select id as v, nazwisko||' '||imie||' '||nr_prac as k from place.v_umowy  where prac='P' order by nazwisko"; GridSetComboSelect("id_ka_umowy", sel);
                // The check runs only when a contract is chosen. A row counts as locked when its
                // list status is true or, if not, its own status_spec is true, with null treated
                // as false.
                T1 = ReadField("id_ka_umowy", "rok", "mc"); if (!IsEmpty(T1[0])) { SqlSetCommand("select exists (select * from pl_listy_spec s left join pl_listy l on l.id=s.id_pl_listy where case when l.status then l.status else coalesce(s.status_spec,false) end=true and  l.is_angaz and l.rok=:r and l.mc=:m and id_ka_umowy=:id)"); SqlAddParameterT<short>("r", T1[1]); SqlAddParameterT<short>("m", T1[2]); SqlAddParameterT<long>("id", T1[0]); SqlOpenQuery(); D = ReadSelect(); if (D[0]) { ShowM("Pracownik ma już naliczoną i zablokowaną wypłatę", "Komunikat", 0,2); result = false; } }
            }
        }
    }
}

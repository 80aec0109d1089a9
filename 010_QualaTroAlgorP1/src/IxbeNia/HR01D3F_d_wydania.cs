/*
 * Computes an expiry date for an issued item from the item kind and issue date in the current
 * record and a name from the master record, then writes it to d_do only when d_do is still empty.
 */
using System;
using System.Linq;
using QualaTro.Algor;
using System.Dynamic;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR01D3F_d_wydania : AlgorBase
    {
        public void A03()
        {
            T = ReadField("rodzaj", "d_wydania", "d_do", "d_przyzn");
            T1 = ReadFieldMaster("nazwa");

            // Adds a day count to the issue date, preferring the count linked to the master name
            // and falling back to the kind's own dni_waznosci; when okres_zima is set,
            // kadry.termin_waznosci_zima supplies the count.
            s1 = @"
            		select
            			(:data::date +
            				coalesce( (select case when coalesce(okres_zima,false) then (select kadry.termin_waznosci_zima(:data::date, w.dni_waznosci::integer, '2000-04-01'::date, '2000-10-31'::date))
            						   else w.dni_waznosci end
            						 from ka_stanowiska s
            		 				 left join ka_wyposazenie_przydzial w on s.id=w.id_ka_stanowiska
            						 left join ka_wyposazenie_rodzaj r on r.id = w.id_ka_wyposazenie_rodzaj
            						 where s.nazwa=:nazwa and w.id_ka_wyposazenie_rodzaj=(select id from ka_wyposazenie_rodzaj where rodzaj=:rodzaj)),
            				(select case when coalesce(okres_zima,false) then (select kadry.termin_waznosci_zima(:data::date, r.dni_waznosci::integer, '2000-04-01'::date, '2000-10-31'::date))
            						   else r.dni_waznosci end
            				 from ka_wyposazenie_rodzaj r
            				 where r.rodzaj=:rodzaj)) *interval'1 day')::date
            	";

            SqlSetCommand(s1);
            SqlAddParameterT<string>("rodzaj", T[0]);
            SqlAddParameterT<string>("nazwa", T1[0]);
            // T[1] is d_wydania, the start date the day count is added to.
            SqlAddParameterT<DateTime>("data", T[1]);
            SqlOpenQuery();
            TI = ReadSelect();

            // An existing d_do is never overwritten, and an empty query result leaves it
            // unchanged.
            if (IsEmpty(T[2]))
            {
                if (!IsEmpty(TI[0]))
                {
                    SaveField("d_do", TI[0]);
                }
            }
        }
    }
}

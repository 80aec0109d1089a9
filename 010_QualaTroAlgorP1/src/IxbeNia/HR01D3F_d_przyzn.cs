/*
 * Sets the current record's d_do to its d_przyzn date plus a number of validity days looked up in
 * the database, unless d_do is already filled.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.P1.IxbeNia {
 public class HR01D3F_d_przyzn:AlgorBase {
   public void A03() {
    
     T=(object[])ReadField("rodzaj","id_ka_umowy","d_do","d_przyzn");
     T1=(object[])ReadFieldMaster("nazwa");
    // Days come from the assignment matching the master nazwa and this rodzaj, falling back to the
    // rodzaj row; okres_zima true switches to kadry.termin_waznosci_zima.
    s1=@"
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
   SqlAddParameterT("rodzaj",T[0]);
   SqlAddParameterT("nazwa",T1[0]);
   // T[3] is d_przyzn, the fourth field read above.
   SqlAddParameterT("data",T[3]);
   SqlOpenQuery();
   TI=(object[])ReadSelect(); //d_do
   // A null query result leaves d_do empty.
   if(IsEmpty(T[2]))
    if(!IsEmpty(TI[0])) SaveField("d_do",TI[0]);
    
  }
  }
}

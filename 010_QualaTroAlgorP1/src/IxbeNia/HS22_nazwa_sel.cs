/*
 * Looks up the expression mapped to the label read from field "nazwa_sel" and, when the query
 * yields it, saves a printable numeric currency field under that label bound to that expression.
 */
using System;


namespace QualaTro.Algor.P1.IxbeNia
{
 public class HS22_nazwa_sel : AlgorBase
  {
   private object mapping;
   public void A03()
	{
	  T = ReadField("nazwa_sel");
      // Builds an expression per pl_skladniki component: unit 'M' values are divided by 60 and
      // rounded to 2 places, and nulls become 0. PRZEGL_SEL dictionary entries are added by union,
      // and the row whose label k equals the parameter is selected.
      s1 = @"
            		 select aaa.v from
            				( select v,k,case when o=1 then 'Wynagrodzeniowe'
            				when o=2 then 'Potrącenia ' else 'Dodatkowe' end as o from
            				(
            	 			select  case when  place.bparch_pozyc(kodskl)='' then
            					'coalesce('||kodskl||',0)' else case when kodskl_jm='M' then 'coalesce(round('||place.bparch_pozyc(kodskl)||'/60.0,2),0)'
            						    else 'coalesce('||place.bparch_pozyc(kodskl)||',0)' end
            				 end	 as v,nazskl as k, case when  s_rodz~'W' then 1 when  s_rodz~'P' then 2  else 3 end as o from pl_skladniki
            				  where coalesce(icolor,0)<>12 or (s_rodz~'P|W|S' and coalesce(icolor,0)=12)
            	 			union
            	 			select p.kods as v, p.opis as k,3 as o  from ka_slownik s
            	 			left join ka_slownik_poz p on p.id_ka_slownik=s.id where s.kods='PRZEGL_SEL'
            				) k order by o)
            				 aaa  where aaa.k=:_nazwa_sel
            
            			 ";
      SqlSetCommand(s1);
      SqlAddParameter("_nazwa_sel",T[0]);
      SqlOpenQuery(0);
      object[] o=ReadSelect(0);
       // Saving runs only when IsSelect is true after the read; o[0] is the first column, the
       // expression v.
       if (IsSelect)
         {
          mapping=o[0];
          String s2="6{## ### ##0.00;-## ### ##0.00; }";
          SaveField("nazwa",T[0],"mapping_name",mapping,"druk",true,"format",s2,"typpola","numeric","lenpola",11,"class_name","Currency");
         }	
    }
  }
}

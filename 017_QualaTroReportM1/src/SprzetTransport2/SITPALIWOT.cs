/*
 * Prepares the data for a fuel report built from driving cards. A90 first reads the company header
 * row into TFirma, then builds one SQL query joining cards with their groups, vehicles, employees
 * or contacts and a department dictionary. The order value picks both the sort clause and the
 * TOrder and TKumul tables. Any extra selection text is spliced into the WHERE clause, then the
 * calendar range parameters are bound and the query is opened on slot 0.
 */
using System;

using QualaTro.Algor;




namespace QualaTro.Report.M1.SprzetTransport2
{
	public partial class SITPALIWOT : ReportBase
	{
		
		object n_dzial;
		
		public void A90()
		{
			// The company query uses slot 0 and is read at once, which leaves slot 0 free for the
			// main query below.
			SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 "
			  , 0);
			SqlOpenQuery(0, null);
			TFirma = ReadSelect(0);
				
			
			// The driver name prefers the employee and falls back to the contact; a non-empty
			// contact surname gets the F marker instead of zlepr_perso. The row comparison spans
			// year boundaries: (2023,11) to (2024,2) includes (2024,1) but not (2024,3).
			s1=@"
            select
                   initcap(kg.grupa),
                   gr.k,
                   kd.numer,
                   extract(day from kd.data)::integer,
                   su.nr_rejestracyjny,
                   ' '||su.nr_boczny||'   '||initcap(su.opis),
                   pr.nr_prac,
                   case when coalesce(kok.nazwisko,'')<>'' then 'F  ' else kd.zlepr_perso||'  ' end||initcap(coalesce(pr.nazwisko,kok.nazwisko,'')||'  '||coalesce(pr.imie,kok.imie,'')) as nazwisko_imie,
                   coalesce(su.rodz_paliwa,'') as rodz_paliwa1,
            	  coalesce(kd.paliwo_tankowane,0.0),
                   coalesce(su.rodz_paliwa2,''),
                   coalesce(kd.paliwo_og_tankowane,0.0),
                   lpad(nr_boczny,30,' '),
                   lpad(coalesce(pr.nazwisko,kok.nazwisko,'')||coalesce(pr.imie,kok.imie,''),30,' '),
                   lpad(su.grupa_dzial,2,' ')
            from zallelor_karty_drogowe kd
            join zallelor_karty_grupy   kg on kg.id=kd.id_zallelor_karty_grupy
            join zallelor_slurz         su on su.id=kd.id_zallelor_slurz
            left join ka_perso          pr on kd.id_ka_perso=pr.id
            left join kontr_os_kontakt kok on kok.id=kd.id_kontr_os_kontakt
            left join (select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPDZIAL' order by p.kods) gr on gr.v=su.grupa_dzial
            WHERE TRUE and (kd.rok_kal,kd.mc_kal) between (:a_rokKal,:a_mcKal) and (:b_rokKal,:b_mcKal)
            			";
				// Order 2 sorts by side number zero-padded to 10, 3 by employee name, 4 by
				// department; any other value, empty included, sorts by group and card number.
				if (order=="2")
				{
					so =" order by lpad(su.nr_boczny,10,'0'),kg.grupa, kd.numer ";
					TOrder = Tabl(12);
					TKumul = Tabl(30,0);
				}
				else
				{
					if(order=="3") 
					{
						so =" order by pr.nazwisko,pr.imie, su.rodz_paliwa ,kg.grupa, kd.numer ";
						TOrder = Tabl(13);
						TKumul = Tabl(30,0);
					
					}
					else
					{
						if(order=="4")
						{
							so =" order by su.grupa_dzial, kg.grupa, kd.numer ";
							TOrder = Tabl(14);
							TKumul = Tabl(2,0);
						
						}
						else
						{
							so =" order by kg.grupa, kd.numer ";
							TOrder = Tabl(0);
							TKumul = Tabl(3,0);
						
						}
					}
				}
			
			s1+=so ;
			// Replace is case-sensitive, so only the uppercase WHERE of the main query receives
			// the condition, not the lowercase where in the dictionary subquery.
			if (WarSelekt!="")
				s1=s1.Replace("WHERE","WHERE "+WarSelekt+" AND ") ;
			
			SqlSetCommand(s1);
			
			// The a pair is the lower and the b pair the upper bound of the month range, both
			// inclusive.
			SqlAddParameter("a_rokKal" , rokKala);
			SqlAddParameter("a_mcKal"  , mcKala);
			
			
			SqlAddParameter("b_rokKal"  , rokKalb);
			SqlAddParameter("b_mcKal"  , mcKalb);
			
			
			SqlOpenQuery(0, null);
			
			
			

		}
		
	}
}

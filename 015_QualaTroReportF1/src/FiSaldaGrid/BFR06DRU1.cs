/*
 * Prepares the data for a balance printout. It loads the print-description lines for the current
 * wersja, the company header fields, an output path and a name expression, then builds and opens
 * the main query over ks_salda_poz rows. The main SQL is put together as text. The name expression
 * read from firma is spliced in, a sort key chosen by sort_com replaces the sortuj placeholder,
 * and grid-selected ids replace the 1=1 marker. Each Sql call acts on the command set most
 * recently, so the order of set, add parameter and open must be kept.
 */
namespace QualaTro.Report.F1.FiSaldaGrid
{
    using System;
    using QualaTro.Algor;
    using System.Linq;
    
    public partial class BFR06DRU1: ReportBase
    { 
	public void A85()
	{
		// Selects position lines of kind 'S' for the current wersja, ordered by pozycja and then
		// lporz; bold becomes 0 or 1 and nulls become '' or 0.
		s1 = @"
            		SELECT pozycja,
                           coalesce(nadruk,''),
                           case when coalesce(bold,false)= false then 0 else 1 end,
                           coalesce(lporz,0),
                           p.id 
            		FROM ks_opisy_druk_poz p
            		LEFT JOIN ks_opisy_druk o ON o.id=p.id_ks_opisy_druk
            		WHERE o.rodz = 'S' AND coalesce(wersja,'') = :_wersja
            		ORDER BY pozycja, p.lporz
            	"; 
        	SqlSetCommand(s1);
    		SqlAddParameterT<String>(":_wersja", wersja);
    		SqlOpenQuery();
    		
    		// Loads the result just opened into NADRUK, so it must follow SqlOpenQuery.
    		DTVSqlLoad("NADRUK",4);
    		
    		SqlSetCommand(@"SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,coalesce(opis,''),druk_stop,idfirm,miejsc FROM iksys.v_firma1 ");
    		// The query and ReadSelect use the same index 6, and TFirma follows the column order
    		// of the select list.
    		SqlOpenQuery(6);
    		TFirma = ReadSelect(6);
    		// Overwrites miejsdata (index 8) with miejsc (index 16) plus today's date, giving
    		// "place, dn. dd.MM.yyyy r.".
    		TFirma[8] = TFirma[16] + ", dn. " + DataNowS("dd.MM.yyyy") + " r.";

            TPath = GetPath(0);
    		// Falls back to the pathEports path when GetPath(0) comes back empty.
    		if(IsEmpty(TPath)){
        		TPath = GetPath("pathEports");    	    	 
    		}
    		
    		SqlSetCommand(" SELECT nazwa_kontr_roz FROM firma LIMIT 1 ");
    		SqlOpenQuery();
    		NAZKON = ReadSelect();
    		// Only the first value is kept; it is SQL text spliced into s2 as an expression, not
    		// bound as a parameter.
    		nazkon = NAZKON[0];   
    		
    		join_zapl = "N";    		
            RunAlgor("ROZSELECT",90);

        	// Keeps rows only where both header and position status are false, with null counted
        	// as false; dni is the number of days past term_p, or 0 when the row is not overdue.
        	s2 = @"
                     select lpad(coalesce(kon.nip,''),16,' ')||lpad(coalesce(xxx.numer,''),20,' ') as srt,
                            array[replace(coalesce(kon.nazwa1,per.nazwisko,''),',',''),replace(coalesce(kon.nazwa2,per.imie,''),',',''),replace(coalesce(kon.nazwa3,''),',',''),coalesce(kon.kod,adr.kod_pocztowy,''),replace(coalesce(kon.poczta,kon.miejsce,adr.poczta,''),',',' '),replace(coalesce(kon.ulica,kon.miejsce,adr.ulica||' '||adr.nr_domu||coalesce('/'||adr.nr_lokalu,''),''),',',' '),coalesce(kon.nr_kontr,''),xxx.zlepr,xxx.id_kontr_perso::text]::text[],
            			    poz.nr_dowodu,
                            poz.d_dowodu,
                            poz.term_p,
                            poz.opis,
                            case when current_date>poz.term_p then current_date-poz.term_p else 0 end as dni,
                            poz.kwota_nal,
                            poz.kwota_zob,
                            0.00,
            			    0.00,
            			    poz.konto,
            			    sortuj,
                            rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,''),15,'0') as naz_kon,
                            coalesce(xxx.numer,''::text) as numer,
                            coalesce(poz.status,false) as bloka,
                            xxx.data,
            			    xxx.id_kontr_perso,
                             lpad(xxx.numer_lp::text,45,'0')
                   from ks_salda_poz poz
                   left join :select            on xxx.id = poz.id_ks_salda
                   LEFT JOIN kontr_perso    k_p ON k_p.id = xxx.id_kontr_perso AND k_p.kp::text = xxx.zlepr
                   LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
                   LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            	   left join (select distinct on (id_ka_perso) * 
                              from ka_adresy adr
            				  where adr.rodzaj='2'  
                              order by id_ka_perso,d_od DESC) adr on adr.id_ka_perso=per.id
                   where xxx.id is not null and coalesce(xxx.status,false)=false and coalesce(poz.status,false)=false and 1=1
                   order by xxx.numer_lp
                  ";                
        	
        	// The default key exposes numer_lp as column sort; sort_com values other than 1, 2 or
        	// 3 keep it and leave TKumul unchanged.
        	sortuj = @" xxx.numer_lp sort ";
        	
        	if (sort_com == 1) {  // Kol. 1  Nazwa kontrahenta + NIP
                // Fixed-width padded fields are placed before numer_lp so that text order follows
                // field order; the Tabl argument equals the prefix width, 30+15=45 here and
                // 10+30+15=55 for options 2 and 3.
                sortuj = @" rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + sortuj;
                TKumul = Tabl(45);
            }
            if (sort_com == 2) { // Kol. 2  Nr kontrahenta + Nazwa kontrahenta + NIP
                sortuj = @" rpad(coalesce(kon.nr_kontr,per.nr_pridep,''),10,' ')||rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + sortuj;
                TKumul = Tabl(55);
            } 
            if (sort_com == 3) { // Kol. 3  Numer dokumentu
                sortuj = @" lpad( xxx.numer::text,10,'0')||rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + sortuj;    
                TKumul = Tabl(55);
            }
            
        	// Substitutes the chosen key for the single sortuj placeholder in the select list.
        	s2 = Replace(s2,"sortuj",sortuj);
        		
        	st = GridSelRow();
        	
            // With a selection such as "5,9", the 1=1 marker becomes xxx.id in (5,9); with no
            // selection every matching row stays.
            if (!IsEmpty(st))
           		s2 = Replace(s2, "1=1", " xxx.id in ("+st+")");
           		
        	SqlSetCommand(s2);
     		SqlOpenQuery();
     		
	}	    
    }
}

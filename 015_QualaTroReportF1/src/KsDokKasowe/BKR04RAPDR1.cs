/*
 * Method A90 gathers the data for one printed cash document, with the current position id bound as
 * :KR04RAP.id in every query. Each query follows the same steps: SqlSetCommand, then SqlOpenQuery,
 * then either ReadSelect or DTVSqlLoad. That order matters because each step acts on the command
 * set just before it. The code read from the first position query picks which counterparty query
 * fills Kontr. The remaining queries load the document header and then every line of the same
 * document.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
	public partial class BKR04RAPDR1 : QualaTro.Algor.ReportBase
	{

		public void A90()
		{
            
            SqlSetCommand(@" SELECT nazwa1,nazwa2,nazwa3,miejsce,adres,numer,naznip,miejsdata,godzmin,miejsc FROM iksys.v_firma_naglowek ");
            SqlOpenQuery();
            TFirma = (object)ReadSelect();

            // Coalescing to an empty string means a position with no linked kontr_perso row yields
            // "". None of the three branches then matches, and Kontr is not reassigned.
            h0 = (object)@"
            		select coalesce(kope.kp,'') as kp
            		from ks_kasa_poz poz
            	   	left join kontr_perso kope on (poz.id_kontr_perso=kope.id)
                      where poz.id=:KR04RAP.id  ";
            SqlSetCommand(h0);
            SqlOpenQuery();
            KoPe = (object)ReadSelect();

            if (KoPe[0] == "K")
            {
            	s10 = (object)@"
            			 select kontr.nazwa1 as nazwa1,
            			 		kontr.nazwa2 as nazwa2,
            			 		nazwa3 as nazwa3,
            			 		kod as kod,
            			 		coalesce(miejsce,poczta) as miejsce,
            			 		ulica, nr_kontr as nr
            			from ks_kasa_poz poz
            		 	left join kontr_perso  kope on (poz.id_kontr_perso=kope.id )
            			left join kontr on (kope.id_kontr=kontr.id) where poz.id=:KR04RAP.id
            			";
                SqlSetCommand(s10);
                SqlOpenQuery();
                Kontr = (object)ReadSelect();
			}
            else if (KoPe[0] == "P")
            {
                // Only addresses with rodzaj '1' are joined, and ordering by d_od descending with
                // limit 1 keeps the newest one. The postcode drops '-', casts to int and reformats
                // with FM00-000, so '00-950' becomes 950 and then '00-950' again. In the address,
                // concatenating a null nr_lokalu with '/' gives null, so the flat suffix becomes
                // ''. When poczta equals the locality ignoring case, only street and numbers are
                // printed. For example, poczta 'Kraków' with a null miejscowosc gives 'ulica 5/2'.
                s10 = (object)@"
            			 select kontr.nazwisko,
            			 		kontr.imie,
            			   		to_char(replace(kod_pocztowy,'-','')::int,'FM00-000'::text)||' '||poczta,
            			 		coalesce(a.miejscowosc,a.poczta) as miejsce,
            			   		case when ulica is null then coalesce(a.miejscowosc,poczta)||' '||nr_domu||coalesce('/'||nr_lokalu,'')
            			   		else
            						  case when upper(poczta)=upper(coalesce(a.miejscowosc,poczta)) then ulica||' '||nr_domu||coalesce('/'||nr_lokalu,'')
            						  else
            					 	coalesce(a.miejscowosc,poczta)||','||ulica||' '||nr_domu||coalesce('/'||nr_lokalu,'')
            						  end
            			   	   end,
            			 		kontr.nr_pridep as nr,poz.id
            			from ks_kasa_poz poz
            		 	left join kontr_perso  kope on (poz.id_kontr_perso=kope.id )
            			left join ka_perso kontr on (kope.id_perso=kontr.id)
            			left join
            				(select id,id_ka_perso, miejscowosc,ulica,nr_domu,nr_lokalu,kod_pocztowy,poczta,d_od
            				from ka_adresy adr
            				where rodzaj='1' ) a  on kontr.id=a.id_ka_perso
            		 where poz.id=:KR04RAP.id order by a.d_od desc limit 1
            			";
                SqlSetCommand(s10);
                SqlOpenQuery();
                Kontr = (object)ReadSelect();
			}
            else if (KoPe[0] == "Z")
            {
                // This query is identical to the previous branch except that the number column is
                // nr_pridez instead of nr_pridep.
                s10 = (object)@"
            			 select kontr.nazwisko,
            			 		kontr.imie,
            			   		to_char(replace(kod_pocztowy,'-','')::int,'FM00-000'::text)||' '||poczta,
            			 		coalesce(a.miejscowosc,a.poczta) as miejsce,
            			   		case when ulica is null then coalesce(a.miejscowosc,poczta)||' '||nr_domu||coalesce('/'||nr_lokalu,'')
            			   		else
            						  case when upper(poczta)=upper(coalesce(a.miejscowosc,poczta)) then ulica||' '||nr_domu||coalesce('/'||nr_lokalu,'')
            						  else
            					 	coalesce(a.miejscowosc,poczta)||','||ulica||' '||nr_domu||coalesce('/'||nr_lokalu,'')
            						  end
            			   	   end, kontr.nr_pridez as nr,poz.id
            			from ks_kasa_poz poz
            		 	left join kontr_perso  kope on (poz.id_kontr_perso=kope.id )
            			left join ka_perso kontr on (kope.id_perso=kontr.id)
            			left join
            				(select id,id_ka_perso, miejscowosc,ulica,nr_domu,nr_lokalu,kod_pocztowy,poczta,d_od
            				from ka_adresy adr
            				where rodzaj='1' ) a  on kontr.id=a.id_ka_perso
            		 where poz.id=:KR04RAP.id order by a.d_od desc limit 1
            			";
                SqlSetCommand(s10);
                SqlOpenQuery();
                Kontr = (object)ReadSelect();
			}

            // Numbers are cast to varchar and the document date is formatted as yyyy-mm-dd, so
            // every header value is read as text.
            w0 = (object)@"
            	  select slkasa.kods,kasa.nr_rap::varchar,poz.pozrap::varchar, sd.sd,poz.ndowo::varchar,to_char(poz.d_dowodu,'yyyy-mm-dd'::text) from ks_kasa_poz poz
              	 	left join ks_kasa kasa on poz.id_ks_kasa=kasa.id
               		left join sl_kasa slkasa on kasa.id_sl_kasa=slkasa.id
                		left join sl_sd sd on poz.id_sl_sd=sd.id
              	 where poz.id=:KR04RAP.id ";
            SqlSetCommand(w0);
            SqlOpenQuery();
            Rap = (object)ReadSelect();
		
            // Lines are matched on the same register, document type and document number as the
            // current position. The sort key is pozyc+1000 as text, so 5 gives '1005' and 12 gives
            // '1012', and a null pozyc sorts first as '1000'. Text order equals numeric order only
            // while pozyc stays within 0 to 8999.
            s0 = (object)@"
            		select pozyc::varchar as pozyc,
            				nr_dowodu as nr_dowodu,
            				opis as opis,
            				kwota as kwota,
            				konto as konto,
                             (coalesce(pozyc,0)+1000)::varchar as sort
            		 from ks_kasa_poz
            		where id_ks_kasa=(select id_ks_kasa from ks_kasa_poz where id=:KR04RAP.id) and
            			 id_sl_sd=(select id_sl_sd from ks_kasa_poz where id=:KR04RAP.id) and
            			 ndowo=(select ndowo from ks_kasa_poz where id=:KR04RAP.id)
            		 ORDER by sort ";
            SqlSetCommand(s0);
            SqlOpenQuery();
            // This loads the rows of the query opened just above into "PK", the same name the next
            // DTVSum call uses.
            DTVSqlLoad("PK");
            DTVSum("PK",  "SUM",  "RAZEM");
        }
	}
}

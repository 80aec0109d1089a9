/*
 * Gathers the data for one cash-report position printout, keyed by the position id in _id. A90
 * reads the counterparty kind code first and uses it to pick one of three counterparty queries,
 * whose row goes into Kontr. It then reads the report header into Rap and loads every line of the
 * same document into the "PK" table, with a total. Each query follows the same steps: set the
 * command, bind :id, open it as query 0, then read or load the result.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe {
    public partial class BKR04RAPDR1B : ReportBase {
        public void A90() {
            // Null kp becomes '' via coalesce, so a position with no code matches none of the
            // branches below, and Kontr is not assigned by this method.
            h0=@"
            		select coalesce(kope.kp,'') as kp
            		from ks_kasa_poz poz
            	   	left join kontr_perso kope on (poz.id_kontr_perso=kope.id)
                      where poz.id=:id";
            SqlSetCommand(h0);
            SqlAddParameterT<long> ("id", _id);
            SqlOpenQuery(0);
            KoPe= ReadSelect(0);
            

            if(KoPe[0]=="K")
            {

            // Kind K reads name parts and address straight from kontr. Where miejsce is null, the
            // value of poczta is used instead.
            s10=@"
            		 select kontr.nazwa1 as nazwa1,
            				   kontr.nazwa2 as nazwa2,
            				   nazwa3 as nazwa3,
            				   kod as kod,
            				   coalesce(miejsce,poczta) as miejsce,
            				   ulica, nr_kontr as nr
            			from ks_kasa_poz poz
            		 	left join kontr_perso  kope on (poz.id_kontr_perso=kope.id )
            			left join kontr on (kope.id_kontr=kontr.id) where poz.id=:id
            			";
            SqlSetCommand(s10);
            SqlAddParameterT<long> ("id", _id);
            SqlOpenQuery(0);
            Kontr= ReadSelect(0);


            }else
            {
            	 if(KoPe[0]=="P")
            	 {

            // Kind P uses the person's type '1' address with the latest d_od, via order by and
            // limit 1. The postal code has its dash removed and is reformatted, so '01-234'
            // becomes 1234, then '01-234' again. If ulica is null, the address line is place,
            // house and flat. If poczta matches the place, ignoring case, the place is dropped.
            // Otherwise the line reads "place,street nr". '/'||nr_lokalu is null when there is no
            // flat, so coalesce drops the slash.
            s10=@"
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
            		 where poz.id=:id order by a.d_od desc limit 1
            			";
            SqlSetCommand(s10);
            SqlAddParameterT<long> ("id", _id);
            SqlOpenQuery(0);
            Kontr= ReadSelect(0);
            	 }else
            	 {

            	 	 if(KoPe[0]=="Z")
            	 	 {

            // Same as the P query, but the number comes from nr_pridez instead of nr_pridep.
            s10=@"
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
            		 where poz.id=:id order by a.d_od desc limit 1
            			";

            SqlSetCommand(s10);
            SqlAddParameterT<long> ("id", _id);
            SqlOpenQuery(0);
            Kontr= ReadSelect(0);
            	 	 }
            	 }

            }


            // Header row holds the cash code, report number, position, sd, document number and a
            // date formatted as yyyy-mm-dd.
            w0=@"
            	  select
            		 slkasa.kods,kasa.nr_rap::varchar,poz.pozrap::varchar, sd.sd,poz.ndowo::varchar,to_char(poz.d_dowodu,'yyyy-mm-dd'::text)
            	  from ks_kasa_poz poz
              	  left join ks_kasa kasa on poz.id_ks_kasa=kasa.id
               	  left join sl_kasa slkasa on kasa.id_sl_kasa=slkasa.id
                	  left join sl_sd sd on poz.id_sl_sd=sd.id
                	  where poz.id="+
                ":id "
            ; SqlSetCommand(w0);

            SqlAddParameterT<long> ("id", _id);
            SqlOpenQuery(0);
            Rap= ReadSelect(0);

            // Selects all positions that share this position's cash report, sl_sd and ndowo. The
            // one :id parameter serves all three subqueries. sort is a string, so 1000 is added to
            // keep text order numeric. For example, pozyc 5 and 12 become "1005" and "1012" and
            // sort correctly, while "5" and "12" would not. A null pozyc becomes "1000".
            s0 = @"
            		select pozyc::varchar as pozyc,
            				nr_dowodu as nr_dowodu,
            				opis as opis,
            				kwota as kwota,
            				konto as konto,
                             (coalesce(pozyc,0)+1000)::varchar as sort
            		 from ks_kasa_poz
             		 where id_ks_kasa=(select id_ks_kasa from ks_kasa_poz where id=:id) and
            			 id_sl_sd=(select id_sl_sd from ks_kasa_poz where id=:id) and
            			 ndowo=(select ndowo from ks_kasa_poz where id=:id)
            		 ORDER by sort ";

            SqlSetCommand(s0);
            SqlAddParameterT<long>("id",_id);
            SqlOpenQuery(0);
            DTVSqlLoad("PK",0);
            // Runs after DTVSqlLoad, so the total covers the rows just loaded into "PK".
            DTVSum("PK", "SUM", "RAZEM");
        }
    }
}

/*
 * Gathers the data for printing one cash document, starting from the cash report position given by
 * :KR04RAP.id. A90 runs its queries in a fixed order, each as SqlSetCommand, SqlOpenQuery(0) and
 * ReadSelect(0), and keeps the single-row results in the fields TFirma, KoPe, Kontr and Rap. The
 * kp code read into KoPe chooses which of three counterparty queries fills Kontr. Finally every
 * position of the same document is loaded into the PK data set and totalled.
 */
using QualaTro.Algor;   //algorytmy bazowe dla Eden'a
using QualaTro.Report;


namespace QualaTro.Report.F1.KsDokKasowe

{
    public partial class BKR04RAPDR2A : ReportBase
    {
        /// <summary>
        /// Every query runs on slot 0, so each result is read right after its query opens, before
        /// the slot is set up again.
        /// </summary>
        public void A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc FROM iksys.v_firma ");
            SqlOpenQuery(0);
            TFirma = (object[])ReadSelect(0);



            // The coalesce returns an empty string instead of null when the position has no linked
            // counterparty.
            h0 = @"
            		select coalesce(kope.kp,'') as kp  from ks_kasa_poz poz
            	   		left join kontr_perso  kope on (poz.id_kontr_perso=kope.id)
                        		where poz.id=:KR04RAP.id  ";
            SqlSetCommand(h0);
            SqlOpenQuery(0);
            KoPe = (object[])ReadSelect(0);
            // If KoPe[0] matches none of "K", "P" or "Z", this method leaves Kontr unassigned.
            if (KoPe[0] == "K")

            {
                // Counterparty data comes from the kontr table here, and miejsce falls back to
                // poczta when miejsce is null.
                s10 = @"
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
                SqlOpenQuery(0);
                Kontr = (object[])ReadSelect(0);
            }
            else
            {
                if (KoPe[0] == "P")
                {
                    // The postcode is stripped of its dash, cast to int and reformatted, so
                    // "01-234" becomes 1234 and then "01-234" again, followed by the post office.
                    // The street line drops the town when it equals the post office, ignoring
                    // case. Without a street it uses town, house number and "/flat". Only the
                    // newest type '1' address by d_od is kept.
                    s10 =  @"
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
            		 where poz.id=:KR04RAP.id
            		 order by a.d_od desc limit 1
            			";

                    SqlSetCommand(s10);
                    SqlOpenQuery(0);
                    Kontr = (object[])ReadSelect(0);
                }
                else
                {
                    if (KoPe[0] == "Z")
                    {
                        // This matches the "P" query except that the number column is nr_pridez
                        // instead of nr_pridep.
                        s10 = @"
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
            			   	   end,nr_pridez as nr,poz.id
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
                        SqlOpenQuery(0);
                        Kontr = (object[])ReadSelect(0);
                    }
                }
            }
            // Rap holds the document header: cash register code, report number, position in the
            // report, sd, document number, currency symbol and document date. The numbers are cast
            // to varchar.
            w0 = @"
            	  select slkasa.kods,kasa.nr_rap::varchar,poz.pozrap::varchar, sd.sd,poz.ndowo::varchar,w.symbw,to_char(poz.d_dowodu,'yyyy-mm-dd'::text) from ks_kasa_poz poz
              		left join ks_kasa kasa on poz.id_ks_kasa=kasa.id
               		left join sl_kasa slkasa on kasa.id_sl_kasa=slkasa.id
                		left join sl_sd sd on poz.id_sl_sd=sd.id
            		left join ks_waluta w on w.id=poz.id_ks_waluta
              	 where poz.id=:KR04RAP.id ";

            SqlSetCommand(w0);
            SqlOpenQuery(0);
            Rap = (object[])ReadSelect(0);
            // Selects every position with the same cash report, sd and document number as the
            // given one. The sort key adds 1000 so text order follows numbers, for example pozyc 5
            // gives "1005" and 12 gives "1012", while a null pozyc gives "1000".
            s0 = @"
            		select poz.pozyc::varchar as pozyc,
            				poz.nr_dowodu as nr_dowodu,
            				opis as opis,
            				poz.kwota as kwota,
            				poz.konto as konto,
                             (coalesce(poz.pozyc,0)+1000)::varchar as sort,
            				kwotaw as kwotaw,
            			    poz.nr_tabeli::varchar,poz.kurs::varchar,to_char(poz.data_kurs,'yymmdd'::text)
            		 from ks_kasa_poz poz
            		where id_ks_kasa=(select id_ks_kasa from ks_kasa_poz where id=:KR04RAP.id) and
            			 id_sl_sd=(select id_sl_sd from ks_kasa_poz where id=:KR04RAP.id) and
            			 ndowo=(select ndowo from ks_kasa_poz where id=:KR04RAP.id)
            		 ORDER by sort ";

            SqlSetCommand(s0);
            SqlOpenQuery(0);
            // The PK rows are loaded from the query just opened, so this call must follow
            // SqlOpenQuery.
            DTVSqlLoad("PK");
            // DTVSum is called on PK after loading, with "SUM" and "RAZEM".
            DTVSum("PK", "SUM", "RAZEM");
        }
    }
}

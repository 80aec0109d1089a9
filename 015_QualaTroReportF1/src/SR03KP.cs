/*
 * Gathers the data for a cash document printout: the company header, the warehouse, the
 * counterparty's name and address, the cash report references and the list of matching cash
 * positions. Apart from the company query, each query that runs is keyed by the SR03 record
 * through :SR03.id or :SR03.id_ks_kasa_poz. Each one runs on query slot 0 and is read or loaded
 * before the next command is set. The counterparty query is chosen by the kind code read just
 * before it, so KoPe must be loaded before Kontr.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1
{
    namespace KsDokKasowe
    {
        public partial class  SR03KP : ReportBase
        {
          /// <summary>
          /// Results land in the fields TFirma, Mag, KoPe, Kontr and Rap and in the PK table, so
          /// callers read them after this method returns.
          /// </summary>
          public void A90()
            {
// A zero in TKa[0] skips all loading. A negative value still loads the company, warehouse and kind
// code, but it stops at the TKa[0] > 0 check below.
if ( TKa[0]  ==0)
   return;
SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc FROM iksys.v_firma ");  SqlOpenQuery(0,null); TFirma = (Object[])ReadSelect(0);
// coalesce turns a missing warehouse code or name into an empty string. The inner join still
// returns no row when the document has no warehouse.
d0 = @"
            		select coalesce(magazyn,''),
            			  coalesce(nazwa,'')
            	     from mg_velsavik velsavik
            		join mg_magazyny mag on velsavik.id_mg_magazyny=mag.id
            		where velsavik.id=:SR03.id
            	  "; SqlSetCommand(d0); SqlOpenQuery(0,null); Mag = (Object[])ReadSelect(0);
// kp is the party kind of the cash position. With no linked party, the left join and coalesce give
// an empty string, which matches none of the branches below.
h0 = @"
            		select coalesce(kope.kp,'') as kp
            	     from ks_kasa_poz poz
            		left join kontr_perso  kope on (poz.id_kontr_perso=kope.id)
                      where poz.id=:SR03.id_ks_kasa_poz
            	  "; SqlSetCommand(h0); SqlOpenQuery(0,null); KoPe = (Object[])ReadSelect(0);
if ( TKa[0] > 0) {
// Only the kinds K, P and Z set Kontr, so any other kind leaves Kontr as it was. K rows hold the
// contractor's name lines and contractor number. P and Z rows hold the surname, first name and the
// employee or contract number as nr, with the place falling back to the post office.
if (KoPe[0] == "K") {s10 = @"
            			 select kontr.nazwa1 as nazwa1,
            				   kontr.nazwa2 as nazwa2,
            				   nazwa3 as nazwa3,
            				   kod as kod,
            				   coalesce(miejsce,poczta) as miejsce,
            				   ulica, nr_kontr as nr
            			from ks_kasa_poz poz
            		 	left join kontr_perso  kope on (poz.id_kontr_perso=kope.id )
            			left join kontr on (kope.id_kontr=kontr.id) where poz.id=:SR03.id_ks_kasa_poz
            			"; SqlSetCommand(s10); SqlOpenQuery(0,null); Kontr = (Object[])ReadSelect(0);} else if (KoPe[0] == "P") {s10 = @"
            			 select kontr.nazwisko,
            				   kontr.imie,
            				   kod_pocztowy,
            				   coalesce(miejscowosc,poczta) as miejsce,
            				   ulica, nr_prac as nr
            			from ks_kasa_poz poz
            		 	left join kontr_perso  kope on (poz.id_kontr_perso=kope.id )
            			left join ka_perso kontr on (kope.id_perso=kontr.id)
            			left join ka_adresy a on a.id=(select adr.id
            			from ka_adresy adr
            		where rodzaj='1' and adr.id_ka_perso=kontr.id order by d_od DESC limit 1)
            		 where poz.id=:SR03.id_ks_kasa_poz
            			";


// Employees and contractors take the address of type '1' from ka_adresy; the subquery picks the
// person's newest row by d_od.
SqlSetCommand(s10); SqlOpenQuery(0,null); Kontr = (Object[])ReadSelect(0);} else if (KoPe[0] == "Z") {s10 = @"
            			 select kontr.nazwisko,
            				   kontr.imie,
            				   kod_pocztowy,
            				   coalesce(miejscowosc,poczta) as miejsce,
            				   ulica, nr_zlec as nr
            			from ks_kasa_poz poz
            		 	left join kontr_perso  kope on (poz.id_kontr_perso=kope.id )
            			left join ka_perso kontr on (kope.id_perso=kontr.id)
            			left join ka_adresy a on a.id=(select adr.id
            			from ka_adresy adr
            		where rodzaj='1' and adr.id_ka_perso=kontr.id order by d_od DESC limit 1)
            		 where poz.id=:SR03.id_ks_kasa_poz
            			";

// Rap holds, all as text, the register code, report number, position, sd, document number, the
// document date as yyyy-mm-dd, and ten characters of opis starting at the 20th.
SqlSetCommand(s10); SqlOpenQuery(0,null); Kontr = (Object[])ReadSelect(0);}w0 = @"
            	     select
            			slkasa.kods,
            			kasa.nr_rap::varchar,
            			poz.pozrap::varchar,
            			sd.sd,
            			poz.ndowo::varchar,
            			to_char(poz.d_dowodu,'yyyy-mm-dd'::text),
            			substring(poz.opis,20,10)
            		from ks_kasa_poz poz
              	 	left join ks_kasa kasa on poz.id_ks_kasa=kasa.id
               		left join sl_kasa slkasa on kasa.id_sl_kasa=slkasa.id
                		left join sl_sd sd on poz.id_sl_sd=sd.id
            	  	where poz.id=:SR03.id_ks_kasa_poz "; SqlSetCommand(w0); SqlOpenQuery(0,null); Rap = (Object[])ReadSelect(0);
 // s0 picks every position of the same cash report with the same sd and document number. Its sort
 // key adds 1000 before casting to text so that text order follows numeric order: pozyc 2 gives
 // "1002", 10 gives "1010", and a null pozyc gives "1000", which sorts first. This holds only
 // while pozyc stays within 0 to 8999. The rows load into table PK, and then DTVSum is called on
 // PK with SUM and RAZEM.
 m0 = @"
            	select sl.nazwa||' -',
            	       comma_concat(  COALESCE(
            		CASE WHEN sr.nr_seryjny_od = coalesce(sr.nr_seryjny_do,sr.nr_seryjny_od) THEN ' '||sr.nr_seryjny_od||' '||coalesce(sr.nr_rejestracyjny,''::text)
                        ELSE ' '||sr.nr_seryjny_od||'-'||sr.nr_seryjny_do||' '||coalesce(sr.nr_rejestracyjny,''::text)
            		END, ''::text)) AS numer
            	from mg_velsavik velsavik
            	join mg_velsavik_pozycje poz on poz.id_mg_velsavik = velsavik.id
            	left join mg_slin sl on sl.id = poz.id_mg_slin
            	left join mg_serie sr on sr.id_mg_velsavik_pozycje = poz.id
            	where velsavik.id = :SR03.id
            	group by sl.nazwa
            	order by sl.nazwa
            	"; s0= @"
            		select pozyc::varchar as pozyc,
            			  nr_dowodu as nr_dowodu,
            			  opis as opis,
            			  kwota as kwota,
            			  konto as konto,
                            (coalesce(pozyc,0)+1000)::varchar as sort
            		from ks_kasa_poz
            		where id_ks_kasa=(select id_ks_kasa from ks_kasa_poz where id=:SR03.id_ks_kasa_poz) and
            			 id_sl_sd=(select id_sl_sd from ks_kasa_poz where id=:SR03.id_ks_kasa_poz) and
            			 ndowo=(select ndowo from ks_kasa_poz where id=:SR03.id_ks_kasa_poz)
            		 ORDER by sort "; SqlSetCommand(s0); SqlOpenQuery(0,null); DTVSqlLoad("PK",0); DTVSum("PK","SUM","RAZEM");}}}}
        }

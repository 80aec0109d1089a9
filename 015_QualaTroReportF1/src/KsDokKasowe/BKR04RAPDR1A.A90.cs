/*
 * Gathers the data to print a cash report for one cash item, identified by the :KR04RAP.id
 * parameter. It reads the company header, then the counterparty type linked to the item, then that
 * counterparty's name and address, then the report header fields, and finally every line of the
 * same cash document into the grid "PK" with a total. Every query reuses slot 0, so each set, open
 * and read must finish before the next command is set. The results go into class fields such as
 * TFirma, KoPe, Kontr and Rap for the printed layout.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
//-----------------------------------------------------------------------
// KD.BKR04RAP1
//-----------------------------------------------------------------------
public partial class BKR04RAPDR1A : QualaTro.Algor.ReportBase
{

//-----------------------------------------------------------------------
// POBRANIE DANYCH W CELU WYDRUKU RAPORTU
//-----------------------------------------------------------------------
    public void A90()
    {
// Reads the company's name lines, address, tax number and place/date fields into TFirma as one row
// of values.
SqlSetCommand(@"SELECT nazwa1,nazwa2,nazwa3,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc FROM iksys.v_firma ",0);
SqlOpenQuery(0, null);
TFirma  = (object[])ReadSelect(0);

// The coalesce turns a missing counterparty link into '' instead of null. In that case none of the
// K, P or Z branches below runs, and Kontr keeps whatever value it already had.
h0=(@"
            		select coalesce(kope.kp,'') as kp
            		from ks_kasa_poz poz
            	   	left join kontr_perso kope on (poz.id_kontr_perso=kope.id)
                      where poz.id=:KR04RAP.id  ");
            			SqlSetCommand(h0);
                   		SqlOpenQuery( 0, null);
                   		KoPe = ReadSelect(0);

// Type "K" takes the name and address from the kontr table. The place falls back to the post
// office when miejsce is null.
if ((KoPe[0]=="K"))
{
s10=(@"
            		 select kontr.nazwa1 as nazwa1,
            				   kontr.nazwa2 as nazwa2,
            				   nazwa3 as nazwa3,
            				   kod as kod,
            				   coalesce(miejsce,poczta) as miejsce,
            				   ulica, nr_kontr as nr
            			from ks_kasa_poz poz
            		 	left join kontr_perso  kope on (poz.id_kontr_perso=kope.id )
            			left join kontr on (kope.id_kontr=kontr.id) where poz.id=:KR04RAP.id
            			");
SqlSetCommand(s10);
SqlOpenQuery(0, null);
Kontr = ReadSelect(0);
};

// Types "P" and "Z" read the person's newest address of kind '1', chosen by d_od descending with
// limit 1. If ulica is null, the street line is "place house/flat". If the post office matches the
// place, ignoring case, it is "street house/flat". Otherwise it is "place,street house/flat". A
// null nr_lokalu adds no "/" because '/'||null is null and coalesce turns it into ''.
if ((KoPe[0]=="P"))
{
// The postcode loses its dash, is cast to int and is formatted back as 'FM00-000', so "00-950"
// becomes "00-950" again with its leading zeros kept. A code that is not all digits after the dash
// is removed makes the cast fail.
s10=(@"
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
            			");
SqlSetCommand(s10);
SqlOpenQuery(0, null);
Kontr = ReadSelect(0);
}
// Runs the same query as the "P" branch except for the number column, which is nr_pridez here
// instead of nr_pridep.
if ((KoPe[0]=="Z"))
{
s10=(@"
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
            			");
SqlSetCommand(s10);
SqlOpenQuery(0, null);
Kontr = ReadSelect(0);
}

// Report header fields: the cash register code, report number, position in the report, document
// type, document number, and the document date as yyyy-mm-dd. The numbers are cast to varchar so
// every value comes back as text.
w0=(@"
        	  select slkasa.kods,kasa.nr_rap::varchar,poz.pozrap::varchar, sd.sd,poz.ndowo::varchar,to_char(poz.d_dowodu,'yyyy-mm-dd'::text) from ks_kasa_poz poz
          	 	left join ks_kasa kasa on poz.id_ks_kasa=kasa.id
           		left join sl_kasa slkasa on kasa.id_sl_kasa=slkasa.id
            		left join sl_sd sd on poz.id_sl_sd=sd.id
          	 where poz.id=:KR04RAP.id ");
SqlSetCommand(w0);
SqlOpenQuery(0, null);
Rap = ReadSelect(0);

// Selects every line sharing this item's cash register, document type and document number, so the
// printout covers the whole document. The sort key is pozyc+1000 as text, which keeps text order
// equal to number order while pozyc stays between 0 and 8999. For example, 2 becomes "1002" and 10
// becomes "1010", and a null pozyc becomes "1000", which sorts first.
s0=(@"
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
        		 ORDER by sort ");
SqlSetCommand(s0);
SqlOpenQuery(0, null);
DTVSqlLoad("PK",0);
// Runs after the load so the RAZEM total covers the rows just read into "PK".
DTVSum("PK","SUM","RAZEM");

}//A90
}// class
}// namespace QualaTro.Report.F1.KsDokKasowe

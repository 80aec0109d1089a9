/*
 * Fetches inventory-sheet report data through two PostgreSQL queries: a header row for one sheet,
 * then the item rows of every sheet listed in st. A90 splices st into both WHERE clauses as the
 * contents of an SQL IN list. It also reuses the inherited s1/s2/s3 strings and query slot 0. The
 * header row is read into TGr before the item query reopens slot 0, and that item query is left
 * open without being read here.
 */
using System;
using QualaTro.Algor;
using System.Resources;
namespace QualaTro.Report.W1.WpInw
{
    public partial class WPASNDRU : ReportBase
    {
        private dynamic sumaw;
        public object lpa0;
        public object lpa1;
        public object lps0;
        public object lps1;
        public void A90()
        {
            // The CASE expressions blank a person or place code when its description already
            // starts with that code, e.g. code K1 with description "K1 store" yields an empty
            // string, while code K1 with description "store" yields K1.
            s1 = @"
                  SELECT 	ark.id,
            			grupa,
            			to_char(d_inw,'dd.MM.yyyy r.'),
            			coalesce(nr_zrodlowy::text,numer::text||coalesce(ark.opis_numeru_ark,'')),
            			rej.symbol,
            			rej.nazwa as rej_nazwa,
            			case when oso.opis~('^'||oso.osoba) then '' else oso.osoba end,
            			oso.opis as osoba_opis,
            			case when mie.opis~('^'||mie.miejsce) then '' else mie.miejsce end,
            		     mie.opis as miejsce_opis,
            			ark.przewodniczacy,
            		     ark.czlonek1,
            			ark.czlonek2,
            			ark.czlonek3,
            			ark.os_materialna,
            			ark.os_rozliczajaca,
            			to_char(ark.d_spisu_od,'dd.MM.yyyy r.'),
            			to_char(ark.d_spisu_do,'dd.MM.yyyy r.'),
                        ark.rodzaj,
                          ark.sposob,
                          ark.osoba_obecna1,
                          ark.osoba_obecna2,
                          ark.opis_numeru_ark,
                            coalesce(nr_zrodlowy::text,numer::text),
                        ark.pole_spisowe
                  FROM v_wp_arkusze_inw ark
                  JOIN wp_rejestry rej ON ark.id_wp_rejestry = rej.id 
                  LEFT JOIN wp_osoby oso on ark.id_wp_osoby = oso.id
                  LEFT JOIN wp_miejsca mie on ark.id_wp_miejsca = mie.id
                  where <WHERE>  
               ";
            // Picks a single sheet out of st, the first one by group, number and id. This is the
            // same order the item query sorts by, so the header describes the first sheet whose
            // items are listed.
            s3 = s1.Replace("<WHERE>", " ark.id=(select id from wp_arkusze_inw where id in  ("+st+") order by id_wp_grupy_inw,numer,id limit 1)");
             SqlSetCommand(s3);            

            SqlOpenQuery(0, null);
     // Column indices in TGr follow the SELECT list of s1, so adding or reordering columns there
     // shifts every index used to read the header.
     TGr = (object[])ReadSelect(0);


            s2 =
               @"
                  SELECT 
                        poz.lporz,
            			ewi.nr_inw,
            			poz.nazwa,
            			jmiar.jmiar,
            			coalesce(poz.ilosc_spisana,0),
            			(1000000+poz.lporz)::text as srt,
            			coalesce(ewi.cena_brutto,0),
                        lpad(poz.id_wp_arkusze_inw::text,20,'0')||(1000000+poz.lporz)::text as sort,
                        poz.id_wp_arkusze_inw
                  FROM wp_arkusze_inw_poz poz
                  left join wp_arkusze_inw a on a.id=poz.id_wp_arkusze_inw
                  LEFT JOIN wp_ewidencja ewi ON poz.id_wp_ewidencja = ewi.id 
                  LEFT JOIN wp_jmiar jmiar ON ewi.id_wp_jmiar = jmiar.id
                  where <WHERE>
                  order by id_wp_grupy_inw,numer,a.id,poz.lporz
               ";
            s2 = @"
                  SELECT 
                        poz.lporz,
            			ewi.nr_inw,
            			poz.nazwa,
            			jmiar.jmiar,
            			coalesce(poz.ilosc_spisana,0),
            			(1000000+poz.lporz)::text as srt,
            			case when coalesce(poz.ilosc_spisana,0)=0 then coalesce(poz.cena,0) else
                        round(coalesce(poz.ilosc_spisana,0)*coalesce(poz.cena,0),2) end,
                        lpad(poz.id_wp_arkusze_inw::text,20,'0')||(1000000+poz.lporz)::text as sort,
                        poz.id_wp_arkusze_inw,
                        poz.uwagi
                  FROM wp_arkusze_inw_poz poz
                  left join wp_arkusze_inw a on a.id=poz.id_wp_arkusze_inw
                  LEFT JOIN wp_ewidencja ewi ON poz.id_wp_ewidencja = ewi.id 
                  LEFT JOIN wp_jmiar jmiar ON ewi.id_wp_jmiar = jmiar.id
                  where <WHERE>
                  order by id_wp_grupy_inw,numer,a.id,poz.lporz
               ";
            // Unlike the header query, this filter takes every sheet in st, not only the first.
            s2 = s2.Replace("<WHERE>", "poz.id_wp_arkusze_inw in ("+st+")");
            
            SqlSetCommand(s2);
            // Reopening slot 0 replaces the header result, which is why TGr had to be read first.
            SqlOpenQuery(0, null);
            
            
        }
    }

    
}

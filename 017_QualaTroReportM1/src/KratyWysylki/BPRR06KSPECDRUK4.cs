/*
 * Builds SQL texts over the kraty shipment tables and runs one of them. A90 stores four queries in
 * class fields. s10 reads header data for one kr_wysylki_spec row, and s11 reads its
 * kr_paczki_spec lines. s12 lists the spec rows of one kr_wysylki_kontr in sort order, and s1
 * summarises that kr_wysylki_kontr per kr_zlec, package and pallet. Only s1 is handed to
 * SqlSetCommand and SqlOpenQuery here; the other three stay in their fields.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki {
  public partial class BPRR06KSPECDRUK4 : ReportBase {
    public void A90() {
      // Fetches at most one row for :id_kr_wysylki_spec. When the pallet has id_kr_wysylki_adres,
      // the address, transport_osoba and transport_telefon come from kr_wysylki_adres; otherwise
      // they come from kr_zlec. The town is appended after poczta only when the two differ
      // ignoring case. kontr is joined only where kp is 'K', and the inner joins return nothing if
      // any linked row is absent. paczkanr_new wins over p.paczkanr.
      s10 =
        @"
               select (z.nr_zlec::text ||'/'::text)||z.nr_podzlec::text||'/'||rejestr||'/'||z.rok_kal as zlecenie,
            		  coalesce(kon.nazwa1,'')||' '||coalesce(kon.nazwa2,'') as kontr_nazwa,
                      coalesce(kon.miejsce,'')||' '||coalesce(kon.kod,'')||' '||coalesce(kon.ulica,'') as kontr_adres,
            		  nr_zlec_obcy,
            		  coalesce(projekt||' ','')||coalesce(projekt_opis,''),
            		case when wp.id_kr_wysylki_adres is not null then coalesce(wa.kod,'')||' '||coalesce(wa.poczta,'')||case when upper(coalesce(wa.poczta,''))<>upper(wa.miejsce) then ', '||coalesce(wa.miejsce,'') else '' end||' '||coalesce(wa.ulica,'')
            			else coalesce(z.kod,'')||' '||coalesce(z.poczta,z.miejsce,'')||case when upper(z.poczta)<>upper(z.miejsce) then ' '||coalesce(z.miejsce,'') else '' end||''||coalesce(', '||z.ulica,'') end as adr_wysylki,
            		case when wp.id_kr_wysylki_adres is not null then wa.transport_osoba
            			else z.transport_osoba end,
            		case when wp.id_kr_wysylki_adres is not null then wa.transport_telefon
            			else z.transport_telefon end,
            		  wp.id_kr_wysylki_adres,
            		  coalesce(ws.paczkanr_new,p.paczkanr),
            		  nr_rysunku
            	from kraty.kr_wysylki_spec ws
            	join kraty.kr_wysylki_palety wp on wp.id = ws.id_kr_wysylki_palety
            	join kraty.kr_paczki p  on p.id = ws.id_kr_paczki
            	join kraty.kr_zlec  z   on z.id = p.id_kr_zlec
            	join kraty.kr_rejestry_zlec o on o.id = z.id_kr_rejestry_zlec
            	join kontr_perso    k_p on k_p.id = z.id_kontr_perso and k_p.kp::text = z.zlepr
            	join kontr          kon on kon.id = k_p.id_kontr and k_p.kp::text = 'K'::text
            	left join kraty.kr_wysylki_adres wa on wa.id = wp.id_kr_wysylki_adres
            	where ws.id=:id_kr_wysylki_spec
            	limit 1";

      // Gives one row per kr_paczki_spec line. Name and poz_kontrah come from kr_zlec_spec, else
      // from kr_zlec_dodatki. The unit name is read for :_lang and falls back to the 'szt' unit
      // when the dodatki row has none. Mass takes ciezar, then waga1, then 0, and masa_jed divides
      // that mass by ilosc. srt zero-pads its numbers so that text order follows number order:
      // lporz 3 becomes 0000000003. Unlike s12, this srt uses p.paczkanr only.
      s11 =
        @"
            	 select coalesce(poz_kontrah,zd.poz_kontrah_d) as poz_kontrah,
                 	    coalesce(zs.nazwa,zd.nazwa) as nazwa,
            		    ps.ilosc,
            	        (select nazwa from mg_jmiar_lang where id_mg_jmiar = coalesce(zd.id_mg_jmiar,(select id from mg_jmiar where jmiar = 'szt') ) and lang = :_lang) as jmiar,
            	        coalesce(ps.ciezar,ps.waga1,0)/ps.ilosc as masa_jed,
            		    coalesce(ps.ciezar,ps.waga1,0) as masa,
            	        wp.lporz,
            	        wp.dlugosc||'x'||wp. szerokosc||'x'||wp.wysokosc,
            	        wp.id,
            	        lpad(wp.lporz::text,10,'0')||z.rok_kal::text||lpad(z.nr_zlec::text,5,'0')::text||z.nr_podzlec||lpad(p.paczkanr::text,5,'0') as srt,
                        ws.id,
            		    coalesce(z.dru_poz_kontrah,true) as dru_poz_kontrah
              	from kraty.kr_wysylki_spec ws
            	join kraty.kr_wysylki_palety wp on wp.id = ws.id_kr_wysylki_palety
              	join kraty.kr_paczki p on p.id = ws.id_kr_paczki
            	join kraty.kr_zlec z on z.id = p.id_kr_zlec
            	join kraty.kr_rejestry_zlec rz on rz.id = z.id_kr_rejestry_zlec
              	join kraty.kr_paczki_spec  ps on ps.id_kr_paczki = p.id
              	LEFT join kraty.kr_zlec_spec zs on zs.id = ps.id_kr_zlec_spec
              	LEFT join kraty.kr_zlec_dodatki zd on zd.id = ps.id_kr_zlec_dodatki
                 where ws.id =:id_kr_wysylki_spec
              	order by srt,zs.rodzaj, dlugl, szerb
                          ";

      // Uses the same kind of srt key as s11, but with paczkanr_new when it is set.
      s12 =
        @" select ws.id,
            		        lpad(wp.lporz::text,10,'0')||z.rok_kal::text||lpad(z.nr_zlec::text,5,'0')::text||z.nr_podzlec||lpad(coalesce(ws.paczkanr_new,p.paczkanr)::text,5,'0') as srt
            	  	from kraty.kr_wysylki_spec ws
            		join kraty.kr_wysylki_palety wp on wp.id = ws.id_kr_wysylki_palety
            		JOIN kraty.kr_wysylki_kontr wk on wk.id = wp.id_kr_wysylki_kontr
            	  	join kraty.kr_paczki p on p.id = ws.id_kr_paczki
            		join kraty.kr_zlec z on z.id = p.id_kr_zlec
            	    where wk.id =:id_kr_wysylki_kontr
            	  	order by srt
                          ";
      // Binds :PRR06KSPEC.id as the kr_wysylki_kontr id. The left join keeps packages without spec
      // lines, whose summed quantity is then null. masa_netto takes max ciezar, else max waga1,
      // else 0. When nr_zlec_obcy is longer than 30 characters, a line break separates it from the
      // rok/rejestr/nr.podzlec number; otherwise two spaces do.
      s1 =
        @" select p.id_kr_zlec,
            			   coalesce(ws.paczkanr_new,p.paczkanr),
            			   sum(ps.ilosc),
            			   coalesce(max(p.ciezar),max(ws.waga1),0) as masa_netto,
            			   coalesce(wp.waga,0) as masa_tara ,
            			   w.lporz||' / '||wk.lporz,
            			   to_char(w.datautw,'dd.MM.yyyy'),
            			   lpad(p.id_kr_zlec::text,20,'0'),
            			   wk.dostawa_nr,
            			   to_char(w.datawys,'dd.MM.yyyy'),
            			   case when length(max(nr_zlec_obcy))>30 then
            				        max(coalesce(nr_zlec_obcy,'')||E'\n'||zl.rok_kal||'/'||o.rejestr||'/'||lpad(nr_zlec::text,5,'0')||'.'||nr_podzlec)
            			        else
            				        max(coalesce(nr_zlec_obcy||'  ','')||zl.rok_kal||'/'||o.rejestr||'/'||lpad(nr_zlec::text,5,'0')||'.'||nr_podzlec)
            			   end
            	    from kraty.kr_wysylki_spec ws
            	    join kraty.kr_wysylki_palety wp on wp.id = ws.id_kr_wysylki_palety
            	    JOIN kraty.kr_wysylki_kontr wk on wk.id = wp.id_kr_wysylki_kontr
            	    JOIN kraty.kr_wysylki w on w.id = wk.id_kr_wysylki
            	    join kraty.kr_paczki p on p.id = ws.id_kr_paczki
            	    left join kraty.kr_paczki_spec ps on p.id = ps.id_kr_paczki
             	    join kraty.kr_zlec zl on zl.id = p.id_kr_zlec
            	    join kraty.kr_rejestry_zlec o on o.id = zl.id_kr_rejestry_zlec
             	    where id_kr_wysylki_kontr = :PRR06KSPEC.id
            	    group by p.id_kr_zlec,zl.rok_kal,zl.nr_zlec, wp.lporz, w.lporz, wk.lporz, wk.dostawa_nr, ws.paczkanr_new, p.paczkanr, w.datautw, w.datawys, wp.waga, wp.ciezar
            	    order by max(zl.rok_kal),max(o.rejestr),max(zl.nr_zlec),max(zl.nr_podzlec),ws.paczkanr_new,p.paczkanr";
      // The command text is set before the query is opened.
      SqlSetCommand(s1);
      SqlOpenQuery();
    }


  }
}

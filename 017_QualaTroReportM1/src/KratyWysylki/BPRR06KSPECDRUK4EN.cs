/*
 * Builds the SQL for a shipment package report and runs its main query. A90 stores four PostgreSQL
 * texts in the fields s10, s11, s12 and s1, which are declared outside this file. It then passes
 * only s1 to SqlSetCommand and calls SqlOpenQuery. The other three texts stay in their fields,
 * each bound by its own named parameter.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK4EN : ReportBase
    {
        public void A90()
        {
            // Header for one shipment spec row, limited to one row. When the pallet has an
            // id_kr_wysylki_adres, the address, contact person and phone come from
            // kr_wysylki_adres; otherwise they come from the order. In that address branch,
            // miejsce is appended after a comma only when it differs from poczta ignoring case, so
            // equal names are printed once. The inner joins keep only rows whose kontr_perso kp
            // equals the order's zlepr and is 'K'.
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

            // Line items of one shipment spec. The unit mass is ciezar, else waga1, else 0,
            // divided by ilosc. The name and position come from the order spec line, else from the
            // order addition. The srt key left-pads its numbers so that text order follows number
            // order. For example, lporz 3 becomes '0000000003' and nr_zlec 42 becomes '00042'.
            s11 =
                @"
            	 select coalesce(poz_kontrah,zd.poz_kontrah_d) as poz_kontrah,
                 	   coalesce(zs.nazwa,zd.nazwa) as nazwa,
            		   ps.ilosc,
            	        'pcs' as jm_miar,
            	        coalesce(ps.ciezar,ps.waga1,0)/ps.ilosc as masa_jed,
            		   coalesce(ps.ciezar,ps.waga1,0) as masa,
            	        wp.lporz,
            	        wp.dlugosc||'x'||wp. szerokosc||'x'||wp.wysokosc,
            	        wp.id,
            	        lpad(wp.lporz::text,10,'0')||z.rok_kal::text||lpad(z.nr_zlec::text,5,'0')::text||z.nr_podzlec||lpad(p.paczkanr::text,5,'0') as srt,
                         ws.id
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

            // Every spec id of one contractor shipment, ordered by the same srt layout as s11.
            // Here the package number prefers paczkanr_new, while s11 pads p.paczkanr.
            s12 =
                @"
             	  select
            		ws.id,
            		lpad(wp.lporz::text,10,'0')||z.rok_kal::text||lpad(z.nr_zlec::text,5,'0')::text||z.nr_podzlec||lpad(coalesce(ws.paczkanr_new,p.paczkanr)::text,5,'0') as srt
            	  	from kraty.kr_wysylki_spec ws
            		join kraty.kr_wysylki_palety wp on wp.id = ws.id_kr_wysylki_palety
            		JOIN kraty.kr_wysylki_kontr wk on wk.id = wp.id_kr_wysylki_kontr
            	  	join kraty.kr_paczki p on p.id = ws.id_kr_paczki
            		join kraty.kr_zlec z on z.id = p.id_kr_zlec
            	     where wk.id =:id_kr_wysylki_kontr
            	  	order by srt
                          ";


            // One row per package of the contractor shipment bound through :PRR06KSPEC.id. Net
            // mass is max(p.ciezar), else max(ws.waga1), else 0, and tare is the pallet weight or
            // 0. The left join keeps packages that have no spec lines, but sum(ps.ilosc) is then
            // null. Rows are ordered by year, register, order, sub-order, then package number.
            s1 =
                @"
            	select 	p.id_kr_zlec,
            			'Package no. '||coalesce(ws.paczkanr_new,p.paczkanr),
            			sum(ps.ilosc),
            			coalesce(max(p.ciezar),max(ws.waga1),0) as masa_netto,
            			coalesce(wp.waga,0) as masa_tara ,
            			w.lporz||' / '||wk.lporz,
            			to_char(w.datautw,'dd.MM.yyyy'),
            			lpad(p.id_kr_zlec::text,20,'0'),
            			wk.dostawa_nr,
            			to_char(w.datawys,'dd.MM.yyyy')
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

     

            // Only s1 is set as the command, and this happens before the query is opened.
            SqlSetCommand(s1);

            SqlOpenQuery();
        }
    }
}

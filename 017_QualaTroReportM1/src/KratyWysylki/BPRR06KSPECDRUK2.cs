/*
 * Builds and opens one grouped SQL query listing, for the kr_wysylki_kontr row bound through
 * :PRR06KSPEC.id, each order's packages with summed quantity, net and tare mass, the joined lporz
 * label and two dd.MM.yyyy dates.
 */
using QualaTro.Report.M1;
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK2 : ReportBase
    {
        public void A90()
        {
			// Net mass falls back from package ciezar to spec waga1, then 0. Because
			// kr_paczki_spec is left-joined, sum(ps.ilosc) is null for a package without spec
			// rows. The ordering columns need max() since they are ungrouped, but each group has
			// one id_kr_zlec, so max returns that order's value.
			s1 = @"
            	select 	p.id_kr_zlec,
            			coalesce(ws.paczkanr_new,p.paczkanr),
            			sum(ps.ilosc),
            			coalesce(max(p.ciezar),	max(ws.waga1),0) as masa_netto,
            			coalesce(wp.waga,0) as masa_tara ,
            			w.lporz||' / '||wk.lporz,
            			to_char(w.datautw,'dd.MM.yyyy'),
            			to_char(w.datawys,'dd.MM.yyyy'),
            			wk.dostawa_nr
            	from kraty.kr_wysylki_spec ws
            	join kraty.kr_wysylki_palety wp on wp.id = ws.id_kr_wysylki_palety
            	JOIN kraty.kr_wysylki_kontr wk on wk.id = wp.id_kr_wysylki_kontr
            	JOIN kraty.kr_wysylki w on w.id = wk.id_kr_wysylki
            	join kraty.kr_paczki p on p.id = ws.id_kr_paczki
            	left join kraty.kr_paczki_spec ps on p.id = ps.id_kr_paczki
             	join kraty.kr_zlec zl on zl.id = p.id_kr_zlec
            	join kraty.kr_rejestry_zlec o on o.id = zl.id_kr_rejestry_zlec
             	where id_kr_wysylki_kontr = :PRR06KSPEC.id
            	group by p.id_kr_zlec,w.lporz, wk.lporz, wk.dostawa_nr, ws.paczkanr_new, p.paczkanr, w.datautw, w.datawys, wp.waga, wp.ciezar
            	order by max(zl.rok_kal),max(o.rejestr),max(zl.nr_zlec),max(zl.nr_podzlec),ws.paczkanr_new, p.paczkanr";
			SqlSetCommand(s1);  
			// Opens the command loaded just above, so SqlSetCommand must run first.
			SqlOpenQuery(0, null);			
        }
    }
}

/*
 * Builds a SQL query listing each package of one shipment contractor entry, with quantity, net and
 * tare mass, shipment numbers and dates, then opens it.
 */
using System.Linq;


using QualaTro.Algor; 
using QualaTro.Report;


#pragma warning disable 109

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK2EN : ReportBase
    {
        public void A90()
        {
            // Rows are filtered by the :PRR06KSPEC.id parameter. The package label prefers
            // ws.paczkanr_new over p.paczkanr. Net mass falls back from package weight to waga1,
            // then 0. The left join keeps packages that have no spec rows, and their quantity sum
            // is null.
            s1 = @"
            	select 	p.id_kr_zlec,
			'Package / Paczka nr '||coalesce(ws.paczkanr_new,p.paczkanr),
			sum(ps.ilosc),
			coalesce(max(p.ciezar),max(ws.waga1),0) as masa_netto,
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
            
            // The text in s1 is passed as the command before the query is opened.
            SqlSetCommand(s1);            
            SqlOpenQuery(0, null);
        } // A90()    
    } // BPRR06KSPECDRUK2EN    
} // QualaTro.Report.M1.KratyWysylki

/*
 * Builds a grouped query that lists, per order, the packages of one contractor shipment chosen by
 * the :PRR06KSPEC.id parameter, with label text, summed quantity, net and tare mass, sequence
 * numbers, dates, package number and delivery number. A second query wraps the first and passes
 * its nr_zlec_obcy values, ordered by nr_zlec and nr_podzlec, to comma_concat_u. That result is
 * read from query slot 4 into KONTRAKT before the main query is opened on slot 0.
 */
using System.Linq;
using QualaTro.Algor;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;



#pragma warning disable CS0414

namespace QualaTro.Report.M1.KratyWysylki
{
  public partial class BPRR06KSPECDRUK3R : ReportBase
    {
        /// <summary>
        /// Holds the result of ReadSelect on query slot 4, cast to object[] and stored as dynamic.
        /// </summary>
        dynamic
KONTRAKT;
        public void A90()
        {
            
            // When project/drawing is longer than 30 characters, the label puts the order number
            // on a new line; otherwise it follows after two spaces. nr_zlec 42 is padded to 00042.
            // Net mass uses package weight, then spec weight, then 0.
            s0 = @"
            	select 	p.id_kr_zlec,
            			case when length(max(coalesce(projekt||'/','')||coalesce(nr_rysunku,'')))>30 then
            				trim(max(coalesce(projekt||'/','')||coalesce(nr_rysunku,'')||'\n'||zl.rok_kal||'/'||o.rejestr||'/'||lpad(nr_zlec::text,5,'0')||'.'||nr_podzlec))
            			else
            				trim(max(coalesce(projekt||'/','')||coalesce(nr_rysunku,'')||'  '||zl.rok_kal||'/'||o.rejestr||'/'||lpad(nr_zlec::text,5,'0')||'.'||nr_podzlec))
            			end ,
            			sum(ps.ilosc),
            			coalesce(max(p.ciezar),max(ws.waga1),0) as masa_netto,
            			coalesce(wp.waga,0) as masa_tara ,
            			w.lporz||' / '||wk.lporz,
            			to_char(w.datautw,'dd.MM.yyyy'),
            			trim(max(coalesce(projekt||'/','')||coalesce(nr_rysunku,''))),
            			max(nr_zlec_obcy) as nr_zlec_obcy,
            			max(nr_zlec) as nr_zlec,
            			max(nr_podzlec) as nr_podzlec,
            			'Package nr '||coalesce(ws.paczkanr_new,p.paczkanr),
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
            	group by p.id_kr_zlec,w.lporz, wk.lporz, ws.paczkanr_new, p.paczkanr, w.datautw, w.datawys, wp.waga, wp.ciezar,wk.dostawa_nr
            	order by max(zl.rok_kal),max(o.rejestr),max(zl.nr_zlec),max(zl.nr_podzlec),max(ws.paczkanr_new),max(p.paczkanr)
            		";
            
            // s0 must already be assigned here, since its full text is embedded as the inner
            // subquery.
            s5  = " select comma_concat_u(nr_zlec_obcy) from (select nr_zlec_obcy  from (" + s0 + " ) f order by nr_zlec,nr_podzlec) f  ";
            
            // Each query's command text is set just before its slot is opened.
            SqlSetCommand(s5);
            SqlOpenQuery(4,null);
            KONTRAKT= ((object[]) ReadSelect(4));
            SqlSetCommand(s0);
            SqlOpenQuery(0,null);
        }
    }
}

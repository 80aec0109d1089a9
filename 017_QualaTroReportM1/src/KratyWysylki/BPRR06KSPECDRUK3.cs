/*
 * Runs the detail query for one record picked by the :PRR06KSPEC.id parameter, returning per-order
 * package rows with a label, summed quantity, net and tare mass, sequence numbers and dates. A90
 * stores the SQL in s1, sets it as the command, then opens it as query 0.
 */
namespace QualaTro.Report.M1.KratyWysylki
{
    using QualaTro.Algor;

    public partial class BPRR06KSPECDRUK3 : ReportBase
    {
        public void A90()
        {
            // A nr_zlec_obcy longer than 30 characters goes on its own line above the order
            // number; a shorter one is followed by two spaces. nr_zlec is zero-padded, so 42
            // becomes 00042. Net mass falls back from p.ciezar to ws.waga1, then 0.
            this.s1 = @"
            	select 	p.id_kr_zlec,
			case when length(max(nr_zlec_obcy))>30 then
				max(coalesce(nr_zlec_obcy,'')||E'\n'||zl.rok_kal||'/'||o.rejestr||'/'||lpad(nr_zlec::text,5,'0')||'.'||nr_podzlec||'  Package / Paczka nr '||coalesce(ws.paczkanr_new,p.paczkanr))
			else
				max(coalesce(nr_zlec_obcy||'  ','')||zl.rok_kal||'/'||o.rejestr||'/'||lpad(nr_zlec::text,5,'0')||'.'||nr_podzlec||'  Package / Paczka nr '||coalesce(ws.paczkanr_new,p.paczkanr))
			end ,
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
	group by p.id_kr_zlec,w.lporz, wk.lporz, ws.paczkanr_new, p.paczkanr, w.datautw, w.datawys, wp.waga, wp.ciezar, wk.dostawa_nr
	order by max(zl.rok_kal),max(o.rejestr),max(zl.nr_zlec),max(zl.nr_podzlec),max(ws.paczkanr_new),max(p.paczkanr)";

            this.SqlSetCommand(this.s1);

            this.SqlOpenQuery(0, null);
        }
    }
}

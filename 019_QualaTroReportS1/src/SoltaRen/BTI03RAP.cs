/*
 * Gathers the data for one inventory sheet report: the inventory group's dates and committee, the
 * sheet header, then the sheet's item lines. Each query takes its parameters from TI03 and goes
 * through SqlSetCommand, SqlOpenQuery and then ReadSelect, in that order. The first two results
 * are stored in TGr and Dane.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen {
  public partial class BTI03RAP : ReportBase {

	public void A90() {
		// Dates are formatted as text in the query, so TGr holds ready-made strings rather than
		// date values.
		s2=@"
        	SELECT to_char(grp.d_inwentaryzacji, 'dd.MM.yyyy r.') as d_inw,
               	  to_char(grp.d_poczatek,'dd.MM.yyyy r.') as d_spisu_od,
        		  to_char(grp.d_koniec,'dd.MM.yyyy r.') as d_spisu_do,
        		  grp.przewodniczacy,
        		  grp.czlonek1,
        		  grp.czlonek2,
        		  grp.czlonek3,
        		  grp.os_materialna,
                  grp.rodzaj,
                  grp.sposob,
                  grp.osoba_obecna1,
                  grp.osoba_obecna2,
                  grp.opis_numeru_ark
                 
        		FROM st_grupa grp where grp.id = :TI03.id_st_grupa
        	";
		SqlSetCommand(s2);
		SqlOpenQuery();
		TGr = (object[])ReadSelect();

		// When the group has no st_kst, the concatenation yields null and coalesce falls back to
		// the st_grupa label.
		s1=@"
        select
        		a.nr_arkusza::varchar,
        		to_char(a.d_inwentaryzacji,'dd.mm.yyyy'::text),
        		'DZIAŁ: '||d.kods||' '||d.opis::varchar,
                'MIEJSCE UŻYTKOWANIA: '||m.kods||' '||m.opis::varchar,
        		'OSOBA ODPOWIEDZIALNA: '||o.kods||' '||o.opis::varchar,
        		coalesce('GRUPA KŚT '||g.st_kst,'RODZAJ ST '||g.st_grupa),
        		 'POLE SPISOWE: '||g.pole_spisowe 
        		from v_st_arkusz a
        		left join st_dzial d on d.id=a.id_st_dzial
        		left join st_osoba o on o.id=a.id_st_osoba
        		left join st_miejsce m on m.id=a.id_st_miejsce
        		 left join st_grupa g on g.id=a.id_st_grupa
        		 where a.id=:TI03.id
        ";

		SqlSetCommand( s1);
		SqlOpenQuery();
		Dane=(object[])ReadSelect();

		// Missing quantities count as zero. A 'B' line fills the shortage columns and a 'U' line
		// fills the surplus columns, e.g. stan 5, spisana 3 and cena 10 give 2 and 20.00 as the
		// shortage.
		s2=@"
        select
        		d.nrinw,
        		d.nazwa,
        		dz.kods,
        		r.kods,
        		k.kods,
        		case when d.spis='B' then coalesce(d.ilosc_stan,0)-coalesce(d.ilosc_spisana,0) else 0 end,
        		case when d.spis='B' then  round(d.cena*(coalesce(d.ilosc_stan,0)-coalesce(d.ilosc_spisana,0)),2) else 0 end,
        		case when d.spis='U' then coalesce(d.ilosc_spisana,0)-coalesce(d.ilosc_stan,0) else 0 end,
        		case when d.spis='U' then round(d.cena*(coalesce(d.ilosc_spisana,0)-coalesce(d.ilosc_stan,0)),2) else 0 end
        		from st_arkusz_poz d
        		left join v_st_arkusz a on a.id=d.id_st_arkusz
        		left join st_stewi s on s.id=d.id_st_stewi
        		left join st_rodzs r on r.id=s.id_st_rodzs
        		left join st_kst k on k.id=s.id_st_kst
        		left join st_dzial dz on dz.id=a.id_st_dzial where a.id=:TI03.id
        		order by d.lporz
        ";
		// This method opens the item query but does not read it; its rows come in lporz order.
		SqlSetCommand( s2);
		SqlOpenQuery();
	}
  }
}

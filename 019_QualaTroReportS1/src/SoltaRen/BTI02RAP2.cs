/*
 * Builds three PostgreSQL queries from the sheet id list in st, filling each template's <WHERE>
 * placeholder. The first reads one st_grupa header row into TGr and the second one sheet header
 * row into Dane. Both come from the sheet that sorts first by group, sheet number and id. The
 * third selects item rows for every listed sheet.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTI02RAP2 : ReportBase
    {
    public dynamic lpa0;
    public dynamic lpa1;
    public dynamic lps0;
    public dynamic lps1;
    public void A90()
    {
        s1=@"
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
                      grp.opis_numeru_ark,
                      grp.id_st_osoba  
            		FROM st_grupa grp 
                    where <WHERE>
            	";
        // st is pasted inside in (...), so it must be a non-empty comma-separated id list. The
        // ordering matches the second query, so the group is that of the sheet in Dane.
        s4=Replace(s1, "<WHERE>",
           " grp.id=(select id_st_grupa from st_arkusz where id in  (" + st +") order by  id_st_grupa,nr_arkusza,id limit 1)");
        SqlSetCommand(s4);
        SqlOpenQuery();
        TGr=(object[])ReadSelect();

		
		// With no nr_zrodlowy, the first column joins the sheet number and group suffix, e.g. 5
		// and '/A' give '5/A'.
		s2=@"
            select
            		coalesce(nr_zrodlowy::text,a.nr_arkusza::text||coalesce(g.opis_numeru_ark,'')),
            		to_char(a.d_inwentaryzacji,'dd.mm.yyyy'::text),
            		           		
                    'MIEJSCE UŻYTKOWANIA: '||m.kods||' '||m.opis::varchar,
            		'OSOBA ODPOWIEDZIALNA: '||o.kods||' '||o.opis::varchar,
            		coalesce('GRUPA KŚT '||g.st_kst,'RODZAJ ST '||g.st_grupa),
                    'DZIAŁ: '||d.kods||' '||d.opis::varchar,
                    o.opis ,
                   coalesce(nr_zrodlowy::text,a.nr_arkusza::text),
                    g.pole_spisowe  
            		from v_st_arkusz a
            		left join st_dzial d on d.id=a.id_st_dzial
            		left join st_osoba o on o.id=a.id_st_osoba
            		left join st_miejsce m on m.id=a.id_st_miejsce
            		left join st_grupa g on g.id=a.id_st_grupa
            		where <WHERE>
            ";
        s4=Replace(s2, "<WHERE>",
           " a.id=(select id from st_arkusz where id in  (" + st +") order by  id_st_grupa,nr_arkusza,id limit 1)");
         								
        SqlSetCommand(s4);
        SqlOpenQuery();
        Dane=(object[])ReadSelect();

		
		
		// Value is the price, or 0 if missing, times the counted quantity, falling back to book
		// then 1, e.g. 12.5 × 3 = 37.50. The sort key for sheet 42, item 7 is
		// '00000000000000000042' then '1000007'.
		s3=@"
            select
            		d.lporz,
            		d.nrinw,
            		d.nazwa,
            		dz.kods,
            		r.kods,
            		k.kods,
            		case when d.ilosc_spisana is null then d.ilosc_stan else d.ilosc_spisana end,
            		d.ilosc_stan,
            		round(coalesce(d.cena,0)*coalesce(d.ilosc_spisana,d.ilosc_stan,1),2),
                    lpad(a.id::text,20,'0')||(1000000+d.lporz)::text as sort,
                    a.id,
                    a.id_st_grupa,
                    d.uwagi  
            		from st_arkusz_poz d
            		left join v_st_arkusz a on a.id=d.id_st_arkusz
            		left join st_stewi s on s.id=d.id_st_stewi
            		left join st_rodzs r on r.id=s.id_st_rodzs
            		left join st_kst k on k.id=s.id_st_kst
            		left join st_dzial dz on dz.id=a.id_st_dzial
                     where <WHERE>
                    order by id_st_grupa,nr_arkusza,a.id,d.lporz
            		
            ";
        s3=Replace(s3, "<WHERE>",
           @"a.id in (" + st +")");
         
        // The item query is opened, but none of its rows are read here.
        SqlSetCommand(s3);
        SqlOpenQuery();
    }

    }
}

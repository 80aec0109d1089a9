/*
 * Builds the data for an inventory count report on one fixed-asset group chosen by _id. A90 loads
 * the group header into TGRUPA. TGRUPA's values, read by position, then filter a sum of gross
 * value and quantity from the asset register into TEWID. A third query totals the group's count
 * sheets into TARKUSZ. Last, the per-item list of unnumbered-sheet entries is opened on slot 0 and
 * left unread here.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTI03RAPS : ReportBase
    {
        public void A90()
        {
            // The inner select splits the count date into month and year, which the modulf1
            // functions then convert. The left joins keep the row when department, person or place
            // is unset. Appending text to a null kst yields null, so coalesce falls back to the
            // group label: st_kst null and st_grupa '4' give 'RODZAJ ST 4'.
            gr =
            @"
            	select modulf1.rmkal_rm_r(r.rok::smallint,r.mc::smallint, 'S1'::character varying) as rok,
            		  modulf1.rmkal_rm_m(r.rok::smallint,r.mc::smallint, 'S1'::character varying) as mc,
            		  d,d_inwentaryzacji,st_grupa,st_kst,id_st_osoba,id_st_dzial,id_st_miejsce,
            		 
            			'DZIAŁ: '||d.kods||' '||d.opis::varchar,
         			    
                         'MIEJSCE UŻYTKOWANIA: '||m.kods||' '||m.opis::varchar,
                         'OSOBA ODPOWIEDZIALNA: '||o.kods||' '||o.opis::varchar,
	                    coalesce(
         			     'GRUPA KŚT '||r.st_kst,
            			'RODZAJ ST '||r.st_grupa),
                         'POLE SPISOWE: '||pole_spisowe   
            	from (
            			select extract('month' from g.d_inwentaryzacji) as mc,
            				     extract('year' from g.d_inwentaryzacji) as rok,
            				     to_char(d_inwentaryzacji,'dd.mm.yyyy') as d,
            					d_inwentaryzacji,
            				     st_grupa,st_kst,id_st_osoba,id_st_dzial,id_st_miejsce,pole_spisowe
            			from st_grupa g
            			where id=:_id
            		) r
            	left join st_dzial d on d.id=r.id_st_dzial
            	left join st_osoba o on o.id=r.id_st_osoba
            	left join st_miejsce m on m.id=r.id_st_miejsce
            	";
            SqlSetCommand(gr);
            SqlAddParameter("_id",_id);
            base.SqlOpenQuery(0);
            // Later queries read TGRUPA by position: 0 year, 1 month, 2 date text, 3 count date, 4
            // group, 5 kst, 6 person, 7 department, 8 place.
            TGRUPA=(object[])base.ReadSelect(0);
            
            // Sums assets in use on the count date, treating a null b_datli as never liquidated
            // and a null b_dat1p as always in use. Gross is the monthly increases minus decreases
            // up to the count month. Person, department and place come from st.ostatni over
            // documents dated up to the count date.
            base.SqlSetCommand(
            @"
            		select sum(brutto),sum(ilosc)
            		from st_stewi e
            		left join st_kst kst on kst.id=e.id_st_kst
            		left join st_rodzs rodz on rodz.id=e.id_st_rodzs
            		left join st_stam s on s.id_st_stewi=e.id and s.typam='B' and s.rok=:_rok::int2
            		left join (
            				 select id_st_stam,sum(coalesce(wzw_da,0)-coalesce(wzm_da,0)) as brutto
            				 		from st_stam_m  where mc<=:_mc::int2
            						group by id_st_stam
            				) sm	on s.id=sm.id_st_stam
                    left join
            				( select id_st_stewi,st.ostatni(id_st_osoba) as id_st_osoba,
            								 st.ostatni(id_st_dzial) as id_st_dzial,
            								 st.ostatni(id_st_miejsce) as id_st_miejsce
            				 from
            					(select id_st_stewi,id_st_dzial,id_st_osoba,id_st_miejsce
            						from st_stdow
            						where d_dowodu <= :_d_inw::date
            						order by id_st_stewi,d_dowodu
            					 ) f
            				group by id_st_stewi
            	           	) d on d.id_st_stewi=e.id
            		where coalesce(b_datli,'2099-12-31'::date)>:_d_inw::date
            		    and coalesce(b_dat1p,'1099-12-31'::date)<=:_d_inw::date
            			and (rodz.kods~('^('||:_grupa||')') or :_grupa is null)
            			and (kst.kods~('^('||:_kst||')') or :_kst is null)
            			and (d.id_st_osoba=:_id_st_osoba or :_id_st_osoba is null)
            			and (d.id_st_dzial=:_id_st_dzial or :_id_st_dzial is null)
            			and (
                                d.id_st_miejsce=any((select array(select id from st_miejsce where id_st_miejsce0=:_id_st_miejsce or id=:_id_st_miejsce ))::bigint[]) 
                                or
                                :_id_st_miejsce is null
                            )
                        and coalesce(e.blok_inwent,'')!~:_rok::text
            	",0);
            SqlAddParameter("_rok",TGRUPA[0]);
            SqlAddParameter("_mc",TGRUPA[1]);
            SqlAddParameter("_d_inw",TGRUPA[3]);
            // Group and kst match as prefix regexes, so '4|5' becomes '^(4|5)'. A null value
            // disables its filter, and a place also matches places whose id_st_miejsce0 points to
            // it.
            SqlAddParameterT<string>("_grupa",TGRUPA[4]);
            SqlAddParameterT<string>("_kst",TGRUPA[5]);
            SqlAddParameterT<long>("_id_st_osoba",TGRUPA[6]);
            SqlAddParameterT<long>("_id_st_dzial",TGRUPA[7]);
            SqlAddParameterT<long>("_id_st_miejsce",TGRUPA[8]);
            base.SqlOpenQuery(0);
            TEWID=(object[])base.ReadSelect(0);
            
            // Items on a numbered sheet not marked 'B' count as listed, while unnumbered entries
            // marked 'B' or 'U' count as shortages or surpluses. A null ilosc_spisana counts as
            // one, so cena 12.345 gives 12.35.
            base.SqlSetCommand(
            @"
            	  select
                   sum(case when nr_arkusza is not null and coalesce(spis,'')<>'B' then round(p.cena*coalesce(ilosc_spisana,1),2) else 0 end) as war_spis,
                   sum(case when nr_arkusza is not null and coalesce(spis,'')<>'B' and p.id is not null then coalesce(ilosc_spisana,1)::integer else 0 end) as il_spis,
                   sum(case when nr_arkusza is null and coalesce(spis,'')='B' then cena else 0 end) as war_b,
                   sum(case when nr_arkusza is null and coalesce(spis,'')='B' then ilosc_stan::integer else 0 end) as il_b,
                   sum(case when nr_arkusza is null and coalesce(spis,'')='U' then  round(p.cena*coalesce(ilosc_spisana,1),2) else 0 end) as war_u,
                   sum(case when nr_arkusza is null and coalesce(spis,'')='U' then coalesce(ilosc_spisana,1)::integer else 0 end) as il_u
                   
                   from st_arkusz a
                   left join st_arkusz_poz p on p.id_st_arkusz=a.id
                   join st_grupa g on g.id=a.id_st_grupa
                   where g.id=:_id
            		",0);
            SqlAddParameter("_id",_id);
            base.SqlOpenQuery(0);
            TARKUSZ=(object[])base.ReadSelect(0);
            
            // Takes code and description from person, else place, else department, and sorts by
            // that description padded to 60 characters.
            s1=
            @"
            	select p.lporz,p.nrinw,p.nazwa,coalesce(o.kods,m.kods,d.kods) as kods,
            		coalesce(o.opis,m.opis,d.opis,'') as opis,
            	 	case when spis='U' then round(p.cena*(coalesce(ilosc_spisana,1)-coalesce(ilosc_stan,1)),2) else 0 end as ujaw_cena,
            		case when spis='B' then round(p.cena*(coalesce(ilosc_stan,0)-coalesce(ilosc_spisana,0)),2) else 0 end as brak_cena,
            		case when spis='U' then coalesce(ilosc_spisana,0)-coalesce(ilosc_stan,0) else 0 end as il_b,
            	     case when spis='B' then coalesce(ilosc_stan,0)-coalesce(ilosc_spisana,0) else 0 end as il_u,
            		rpad(coalesce(o.opis,m.opis,d.opis),60,' ') as srt
            	 from st_arkusz a
            	 left join st_arkusz_poz p on p.id_st_arkusz=a.id
            	 join st_grupa g on g.id=a.id_st_grupa
            	 left join st_osoba o on o.id=a.id_st_osoba
                     left join st_dzial d on d.id=a.id_st_dzial
            	 left join st_miejsce m on m.id=a.id_st_miejsce
            	 where a.nr_arkusza is null and g.id=:_id
            	 order by srt
                ";
            SqlSetCommand(s1);
            SqlAddParameter("_id",_id);
            // Each step reuses slot 0, and this last result is opened but not read within A90.
            base.SqlOpenQuery(0);
        }
    }
}

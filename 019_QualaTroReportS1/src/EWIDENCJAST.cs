/*
 * Builds and opens the query for a fixed-asset register printout as of a chosen calendar month. It
 * first turns the calendar year and month into a period-end date, and into an S1 year and month,
 * through two lookup queries. It then joins a base select, a WHERE clause shaped by the report
 * options and an ORDER BY. The date, year and month from the lookups become parameters of the
 * final query, so the lookups must run first. The result is left open through SqlOpenQuery for
 * later reads.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.S1
{
    namespace StWydruki2
    {
        #line hidden
		public partial class EWIDENCJAST : ReportBase
		{
			/// <summary>
			/// Reads rokKala, mcKala, drukli, WarSelekt and umstop, and sets d, roki, mies and the
			/// query texts s1, s2, s3, s12 and s15 as shared state of the partial class.
			/// </summary>
			public void A90()
			{
				// d starts from Data() and is replaced by the date read back in the first query.
				d	= Data();
				// The third column builds a date from the year, the month and the day that
				// place.maxday returns for them. Only that column is used below.
				SqlSetCommand( " SELECT :mcKal,:rokKal,(:_rok||'-'||:_mc||'-'||place.maxday(:_rok::int2,:_mc::int2))::date " );
				SqlAddParameter( "_rok",rokKala);
				SqlAddParameter( "_mc",mcKala);



				SqlOpenQuery();
				TDATA = (object[])ReadSelect();
					// Index 2 is the built date, which later feeds :_data.
					d = TDATA[ 2 ];


				// Maps the calendar year and month to the S1 month and year through two database
				// functions, each cast to int2.
				SqlSetCommand( " SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'S1'::varchar)::int2, modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'S1'::varchar)::int2  ");
				SqlAddParameter( "_rok",rokKala);
				SqlAddParameter( "_mc",mcKala);
				SqlOpenQuery();
				// Column 0 is the month and column 1 the year, matching the select order.
				TROK1 = (object[])ReadSelect();
				roki = TROK1[ 1 ];
				mies = TROK1[ 0 ];
				// Lists the documents of one register item given by :_id, skipping type 'DO',
				// ordered by document date then id. Amounts come from fixed positions of the
				// b_razem array, with nulls shown as 0.0.
				s12	= @"
            	select 	d.opis,
            	to_char(d.d_dowodu,'yyyy.MM.dd'),
            	d.rok||lpad(d.mc::text,2,'0'),
            	t.typdow||'/'||d.nr_dowodu::varchar,
            	coalesce(d.b_razem[10],0.0),
            	coalesce(d.b_razem[11],0.0),
            	coalesce(d.b_razem[4],0.0),
            	coalesce(d.b_razem[12],0.0),
            	coalesce(d.b_razem[13],0.0), 
                 coalesce(d.b_razem[8],0.0),
            	coalesce(d.b_razem[5],0.0)+coalesce(d.b_razem[6],0.0)-coalesce(d.b_razem[7],0.0)+coalesce(d.b_razem[8],0.0),
            	ddo.opis,
            	dm.opis,
            	dd.opis,
            	dk.opis,
            	dw.opis,
            	dod.opis,
            	d.id,
            	sl.opis,
            	d.nr_dowodu::varchar
            from st_stdow d
            left join st_typdow t on t.id=d.id_st_typdow
            left join  st_osoba ddo on ddo.id=d.id_st_osoba
            left join  st_miejsce dm on dm.id=d.id_st_miejsce
            left join  st_dzial dd on dd.id=d.id_st_dzial
            left join  st_kraj dk on dk.id=d.id_st_kraj
            left join  st_dostawca dw on dw.id=d.id_st_dostawca
            left join  st_odbiorca dod on dod.id=d.id_st_odbiorca
            left join st_sldow sl on sl.id=d.id_st_sldow
            	WHERE  d.id_st_stewi=:_id and t.typdow<>'DO'
            	order by d.d_dowodu,d.id
            	";

				// Gives the amortization totals for one item and :_typam split by funding source,
				// with 'SKUP' or 'NKUP' taken from the koszty flag.
				s15= @"
            select s.typam,
            		lpad(grupa,3,'0'),
            		id_st_rodzs,
            		coalesce(bow,0) as bow,
            		coalesce(bou,0) as bou,
            		coalesce(brutto_w,0) as bruttow,
            		coalesce(brutto_u,0) as bruttou,
            		coalesce(um_nar,0) as u_nar,
            		coalesce(um_mc,0) as um_mc,
            		coalesce(netto,0) as netto,
            		lpad(coalesce(grupa,'0'),3,'0')||lpad(nrinw,50,'0') as srt,
            		e.id,
            		coalesce(z.rodzk,''),
            		case  when koszty=true then 'SKUP' else 'NKUP' end,e.pozabil
            	from st_stewi e
            	left join  st_stam s on e.id=s.id_st_stewi
            	 	left join
            	(select sm0.id_st_stam,sm0.id_st_zrodla,
            				  coalesce(sum(sm0.bow),0) as bow,
            				  coalesce(sum(sm0.bou),0) as bou,
            				  coalesce(sum(sm0.bow+sm0.n_wn-sm0.n_ma),0) as brutto_w,
            				  coalesce(sum(sm0.um_nar),0) as brutto_u,
                                              coalesce(sum(sm0.um_nar),0) as um_nar,
                                              coalesce(sum(sm0.um_mc),0) as um_mc,
                                              coalesce(sum(sm0.bow+sm0.n_wn-sm0.n_ma-sm0.um_nar),0) as netto
                                              from ( select id_st_stam,mc,id_st_zrodla,
                                                            coalesce(sum( case when  mc=0 then (coalesce(wzw_da,0)-coalesce(wzm_da,0)) else 0 end ),0) as bow,
            						coalesce(sum( case when  mc=0 then (coalesce(uzw,0)-coalesce(uzm,0)) else 0 end ),0) as bou,
            						coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(wzw_da,0) else 0 end ),0) as n_wn,
            						coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(wzm_da,0) else 0 end ),0) as n_ma,
                                                            coalesce(sum( case when mc =:mies then coalesce(uzw,0)-coalesce(uzm,0)+coalesce(rata,0) else 0 end ),0) as um_mc,
                                                            coalesce(sum( case when mc<=:mies then coalesce(uzw,0)-coalesce(uzm,0)+coalesce(rata,0) else 0 end ),0) as um_nar
                                                     from st_stam_k
                                                     where id_st_stam in (select id from st_stam where id_st_stewi=:_id) and mc<=:mies
                                                     group by id_st_stam,mc, id_st_zrodla
                                                    ) as sm0
                                              group by sm0.id_st_stam,id_st_zrodla
                                       ) as sm   on sm.id_st_stam=s.id
            left join st_zrodla z on z.id=sm.id_st_zrodla
            where e.id=:_id and s.rok=:roki and typam=:_typam
            	";

				// Rows of st_stam_k with mc 0 give the opening gross value (bow) and opening
				// depreciation (bou). Months 1 to mies add increases (n_wn) and decreases (n_ma).
				// Gross is bow + n_wn - n_ma, and net is gross minus um_nar, which sums uzw - uzm
				// + rata over every month up to mies, month 0 included. Example: bow 1000, n_wn
				// 200, n_ma 0 and um_nar 300 give gross 1200, net 900 and a 25.0 percentage. A
				// zero gross gives 0 instead of dividing.
				s1 = @"
            select 	s.typam,
            		lpad(grupa,3,'0'),
            		grupa,
            		nrinw,
            		id_st_rodzs,
            		nazwa,
            		'Charakterystyka:   '||e.opis,
            		(select opis from st_kst where trim(e.grupa)=trim(kods) limit 1) as opis,
            		to_char((select d_nabycia from st_stdow where id_st_stewi=e.id order by d_dowodu  limit 1),'yyyy.mm.dd'),
            		to_char((select d_przyjecia from st_stdow where id_st_stewi=e.id order by d_dowodu  limit 1),'yyyy.mm.dd'),
            		coalesce(bow,0) as bow,
            		coalesce(bou,0) as bou,
            		coalesce(brutto_w,0) as bruttow,
            		coalesce(brutto_u,0) as bruttou,
            		coalesce(um_nar,0) as u_nar,
            		coalesce(um_mc,0) as um_mc,
            		coalesce(netto,0) as netto,
            		s.st_am,
            		case  when nowy=true then 'Nowy' else '' end , 
            		id_st_wlas,
            		analityka,
            		k.kods,
            		r.kods,
            		lpad(coalesce(grupa,'0'),3,'0')||lpad(nrinw,50,'0') as srt,
            		case when coalesce(brutto_w,0) <>0 then  round(coalesce(brutto_u,0)/coalesce(brutto_w,0)*100,1) else 0 end,
                      coalesce(w.kods,''),
            		'Dział: '||dzial.opis,
                      'Kraj: '||kraj.opis,
                      'Osoba odp.:'||osoba.opis,
            		case when metld='L' then 'Metoda: Metoda liniowa'  when metld='D' then 'Metoda: Metoda degresywna' end,
            		 e.id,
            		coalesce(wnar,0) as wnar,
            		e.nr_fabryczny,
            		e.pozabil,
            		e.p_datli,
            		coalesce(kon.konta,'')
            from st_stewi e
            left join  st_stam s on e.id=s.id_st_stewi
            left join st_rodzs r on r.id=e.id_st_rodzs
            left join st_kst k  on e.id_st_kst=k.id
            left join st_wlas w  on e.id_st_wlas=w.id
            left join 
            (select sm0.id_st_stam,
            				  coalesce(sum(sm0.bow),0) as bow,
            				  coalesce(sum(sm0.bou),0) as bou,
                                 coalesce(sum(sm0.bow+sm0.n_wn-sm0.n_ma),0) as brutto_w,
            				  coalesce(sum(sm0.um_nar),0) as brutto_u,
                                 coalesce(sum(sm0.um_nar),0) as um_nar,
                                 coalesce(sum(sm0.um_mc),0) as um_mc,
                                 coalesce(sum(sm0.bow+sm0.n_wn-sm0.n_ma-sm0.um_nar),0) as netto,
            				  coalesce(sum(sm0.n_wn-sm0.n_ma),0) as wnar,
            				  coalesce(sum(sm0.rata_rok),0) as rata_rok,
            				  coalesce(sum(sm0.rata_mc),0) as rata_mc
                                              from ( select id_st_stam,mc,
                                                            coalesce(sum( case when  mc=0 then (coalesce(wzw_da,0)-coalesce(wzm_da,0)) else 0 end ),0) as bow,
            						coalesce(sum( case when  mc=0 then (coalesce(uzw,0)-coalesce(uzm,0)) else 0 end ),0) as bou,
            						coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(wzw_da,0) else 0 end ),0) as n_wn,
            						coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(wzm_da,0) else 0 end ),0) as n_ma,
                                                            coalesce(sum( case when mc =:mies then coalesce(uzw,0)-coalesce(uzm,0)+coalesce(rata,0) else 0 end ),0) as um_mc,
                                                            coalesce(sum( case when mc<=:mies then coalesce(uzw,0)-coalesce(uzm,0)+coalesce(rata,0) else 0 end ),0) as um_nar,
            						coalesce(sum( case when mc<=:mies  then coalesce(rata,0) else 0 end ),0) as rata_rok,
            						coalesce(sum( case when mc =:mies then coalesce(rata,0) else 0 end ),0) as rata_mc
                                                     from st_stam_k
                                                     where mc<=:mies
            								and exists (select id from st_stam where id=id_st_stam and rok=:roki)
                                                     group by id_st_stam,mc
                                                    ) as sm0
                                              group by sm0.id_st_stam
                                       ) as sm   on sm.id_st_stam=s.id
            left join  
            ( select id_st_stewi,st.ostatni(id_st_osoba) as os, st.ostatni(id_st_dzial) as dz,
            		 st.ostatni(id_st_kraj) as kr 
            	 from 
            	( select id_st_stewi,id_st_dzial,id_st_osoba,id_st_kraj
            			from st_stdow where d_dowodu <= :_data order by id_st_stewi,d_dowodu
            	 ) f  
            	group by id_st_stewi
            ) d on d.id_st_stewi=e.id
            left join st_osoba osoba      on  d.os=osoba.id
            left join st_kraj kraj  on  d.kr=kraj.id
            left join st_dzial dzial      on  d.dz=dzial.id 
            left join (
            			select comma_concat(konto) as konta,id_st_stewi 
            		 from st_koszt k  where rok=:roki and mc=:mies  group by id_st_stewi 
            		 ) kon on kon.id_st_stewi=e.id
                ";
				// Unless drukli is true, items with a b_datli value are left out. Both branches
				// test s.rok, so only items with an st_stam row for roki come back.
				if( drukli == false) s2= "WHERE  s.rok=:roki and e.b_datli is null";
					else s2= "WHERE  s.rok=:roki ";

			// Sorts by group, then inventory number.
			s3= " order by grupa,nrinw   ";


			// Puts the user's selection right after WHERE, joined to the rest with AND.
			if( ""!= WarSelekt) s2= Replace( s2, "WHERE", "WHERE " + WarSelekt + " AND ");

			// umstop keeps only items that had a depreciation charge but now have a net value of
			// zero. It is inserted after WarSelekt, so it lands first in the clause.
			if( !IsEmpty( umstop))
			{
				// "M" tests the charge of month mies alone, and any other non-empty value tests
				// the charge summed up to mies.
				if( umstop == "M")
						s2= Replace( s2, "WHERE", "WHERE (coalesce(rata_mc,0)<>0 and coalesce(netto,0)=0) AND ");
				else	s2= Replace( s2, "WHERE", "WHERE (coalesce(rata_rok,0)<>0 and coalesce(netto,0)=0) AND ");
			}






				// The texts are joined as they are, so the leading space of s3 keeps ORDER BY
				// apart from the end of s2.
				SqlSetCommand( s1 + s2 + s3 );
				// roki and mies are passed as short to match the int2 values they came from. The
				// same parameters serve every :mies and :roki in the subqueries.
				SqlAddParameterT<short>("roki",roki);
				SqlAddParameterT<short>("mies",mies);
				// d limits which documents supply the department, person and country, taken with
				// st.ostatni over each item's documents in date order.
				SqlAddParameterT<DateTime>("_data",d);
				SqlOpenQuery();
			}
		}
}
}

/*
 * Builds and opens the main query for a report over fixed assets and their depreciation. It first
 * resolves the reporting month and year through two database functions, then assembles one SELECT
 * from three strings: s1 for columns and joins, s2 for the WHERE filter and s3 for the ORDER BY.
 * Fields set before A90 runs (WarSelekt, bo, umstop, analit, kumulacja) switch parts of that SQL
 * by plain text replacement, so the order of the Replace calls matters. A90 ends with the query
 * opened; it reads no rows itself.
 */
using System;
using System.Linq;
using System.Drawing.Imaging;
using QualaTro.Algor;


namespace QualaTro.Report.S1.StWydruki1
{
    public partial class ZESTDOTACJI : ReportBase
    {
		
		
		public void A90()
		{
			
			d = Data(); 

			
			SqlSetCommand( @" SELECT :mcKal,:rokKal " );
			
			SqlOpenQuery();
			TDATA = (Object[])ReadSelect(); // bieżący mc,rok
						
			// Passes rokKala and mcKala to modulf1.rmkal_rm_m and modulf1.rmkal_rm_r with the
			// fixed code 'S1'. The results, not the raw calendar values, become the month and year
			// that filter every later amount.
			SqlSetCommand( @" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'S1'::varchar)::int2, modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'S1'::varchar)::int2  " );
			SqlAddParameter( "_rok",rokKala );
			SqlAddParameter( "_mc",mcKala );
			SqlOpenQuery();
			TROK1 = (Object[])ReadSelect(); 
			// Column 1 is the year and column 0 the month. They are bound later as the short
			// parameters roki and mies.
			roki = TROK1[1];
			mies = TROK1[0];
			
			
			// The inner subquery sums st_stam_k per asset record, month and source, only for
			// st_stam rows of year roki. Month 0 holds opening values (bow, bou). Months up to
			// mies add increases and decreases (n_wn, n_ma) and rates. The outer level derives
			// brutto = bow + n_wn - n_ma and netto = brutto - um_nar. For example, bow 1000, n_wn
			// 200, n_ma 0 and um_nar 300 give brutto 1200 and netto 900. The "_srt" token is
			// replaced later; the text that replaces it supplies the comma before s.st_am.
			s1 = @"
            select 	s.typam,
		lpad(grupa,3,'0'),
		grupa,
		coalesce((select opis from st_kst where trim(e.grupa)=trim(kods) limit 1),'') as opis,
		coalesce(brutto,0) as brutto,
		coalesce(um_nar,0) as u_nar,
		coalesce(um_mc,0) as um_mc,
		coalesce(netto,0) as netto,
		nrinw,
		id_st_rodzs,
		replace(nazwa,';',',')||coalesce(('  Nr fab. '||e.nr_fabryczny),''),
		nowy,
		id_st_wlas,
		analityka,
		k.kods,
		id_st_zrodla,
		coalesce(z.koszty,false),
		r.kods,
		_srt
		s.st_am,
		coalesce(osoba.opis,'') as osoba,
		coalesce(miejsce.opis,'') as miejsce,
		e.id,
		e.nr_fabryczny,
		e.pozabil,
		coalesce(bow,0),
		coalesce(bou,0),
             coalesce(um_rok,0),
		coalesce(dzial.opis,'') as dzial,
             coalesce(k.opis,'') as ksopis,
             r.opis as ropis,
		coalesce(e.dataf::text,''),
		replace(coalesce(e.opis,''),E'\n',' '),
		e.id,
		z.id_st_rodzf,
		rodzk,
		rf.opis
            from st_stewi e
            left join  st_stam s on e.id=s.id_st_stewi
            left join st_rodzs r on r.id=e.id_st_rodzs
            left join st_kst k  on e.id_st_kst=k.id
            left join
            (select sm0.id_st_stam,sm0.id_st_zrodla,
                                              coalesce(sum(sm0.bow+sm0.n_wn-sm0.n_ma),0) as brutto,
                                              coalesce(sum(sm0.um_nar ),0) as um_nar ,
                                              coalesce(sum(sm0.um_mc),0) as um_mc,
                                              coalesce(sum(sm0.bow+sm0.n_wn-sm0.n_ma-sm0.um_nar),0) as netto,
							coalesce(sum(sm0.bow),0) as bow,
							coalesce(sum(sm0.bou),0) as bou,
							coalesce(sum(sm0.um_rok),0) as um_rok
                                              from ( select id_st_stam,mc,id_st_zrodla,
                                                            coalesce(sum( case when  mc=0 then (coalesce(wzw_da,0)-coalesce(wzm_da,0)) else 0 end ),0) as bow,
										coalesce(sum( case when  mc=0 then (coalesce(uzw,0)-coalesce(uzm,0)) else 0 end ),0) as bou,
										coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(wzw_da,0) else 0 end ),0) as n_wn,
										coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(wzm_da,0) else 0 end ),0) as n_ma,
                                                            coalesce(sum( case when mc =:mies then coalesce(rata,0) else 0 end ),0) as um_mc,
                                                            coalesce(sum( case when mc<=:mies then coalesce(uzw,0)-coalesce(uzm,0)+coalesce(rata,0) else 0 end ),0) as um_nar,
                                                     		coalesce(sum( case when mc<=:mies  then coalesce(rata,0) else 0 end ),0) as um_rok
									   from st_stam_k where mc<=:mies
										and exists (select id from st_stam where id=id_st_stam and rok=:roki)
                                                     group by id_st_stam,mc,id_st_zrodla
                                                    ) as sm0
                                              group by sm0.id_st_stam,sm0.id_st_zrodla
                                       ) as sm   on sm.id_st_stam=s.id
            left join st_zrodla z on z.id=sm.id_st_zrodla
            left join st_rodzf rf on z.id_st_rodzf=rf.id
            left join
            ( select id_st_stewi,st.ostatni(id_st_osoba) as os, st.ostatni(id_st_dzial) as dz,
		 st.ostatni(id_st_miejsce) as mi
	 from
	( select id_st_stewi,id_st_dzial,id_st_osoba,id_st_miejsce
			from st_stdow order by id_st_stewi,d_dowodu ) f
	group by id_st_stewi
            ) d on d.id_st_stewi=e.id
            left join st_osoba osoba      on  d.os=osoba.id
            left join st_miejsce miejsce  on  d.mi=miejsce.id
            left join st_dzial dzial      on  d.dz=dzial.id
                 ";
			// Rows whose source has koszty true are excluded. A source with no matching row
			// (z.koszty null) also fails this test.
			s2 = @"WHERE   not z.koszty and s.rok=:roki ";
			s3 = @" order by grupa,nrinw   ";
			if( WarSelekt != "" ) 
		{
			
			// Inserts the user condition right after WHERE. A later umstop replacement inserts
			// before it, which gives "WHERE (umstop test) AND WarSelekt AND not z.koszty ...".
			s2 = s2.Replace("WHERE","WHERE" + " " + WarSelekt +" AND "); 
			
		}
		
		if( bo == T) 
		{
			
			// Only the um_nar expression contains "+coalesce(rata,0)", because um_mc and um_rok
			// use "then coalesce(rata,0)". Accumulated depreciation, and with it netto, then
			// covers only uzw minus uzm.
			s1 = s1.Replace("+coalesce(rata,0)",""); 
			
		}	
		if( !IsEmpty(umstop) )
		{
				// "M" keeps assets that have a rate in month mies and zero net value. Any other
				// non-empty value checks the rates summed up to mies (um_rok) instead.
				if ( umstop == "M" ) 
			{
				
				s2 = s2.Replace("WHERE","WHERE (coalesce(um_mc,0)<>0 and coalesce(netto,0)=0) AND "); 
				
			}
			else  
			{
				
				s2 = s2.Replace("WHERE","WHERE (coalesce(um_rok,0)<>0 and coalesce(netto,0)=0) AND "); 
				
			}
		}
		
		if( IsEmpty(analit) )
		{
			analit = false; 
			
		}
		
		// Each grouping builds a sort key of its description left-padded to 48 characters, then
		// nrinw padded to 50 and rodzk to 8. For example, the default grupa '5' starts the key
		// with '005'. The second Tabl argument matches the width of that leading part.
		if( kumulacja == "D" ) 
		{
			
			_sort = @"lpad(coalesce(dzial.opis,''),48,' ')||lpad(nrinw,50,'0')||lpad(z.rodzk,8,'0') as srt," ; 
			
			s3 = @" order by dzial,nrinw "; 
			
			TKumul = Tabl( 106 , 48 , 0 ); 
			
		}
		else 
		{
			
		 if( kumulacja == "M" ) 
			{
				
				_sort = @"lpad(coalesce(miejsce.opis,''),48,' ')||lpad(nrinw,50,'0')||lpad(z.rodzk,8,'0') as srt," ; 
				
				s3 = @" order by miejsce,nrinw "; 
				
				TKumul = Tabl( 106 , 48 , 0 ); 
				
			}
			else 
			{
				
			 if( kumulacja == "O" ) 
				{
					
					_sort = @"lpad(coalesce(osoba.opis,''),48,' ')||lpad(nrinw,50,'0')||lpad(z.rodzk,8,'0') as srt," ; 
					
					s3 = @" order by osoba,nrinw "; 
					
					TKumul = Tabl( 106 , 48 , 0 ); 
					
				}
				else 
				{
					
				 if( kumulacja == "K" ) 
					{
						
						_sort = @"lpad(coalesce(k.opis,''),48,' ')||lpad(nrinw,50,'0')||lpad(z.rodzk,8,'0') as srt," ; 
						
						s3 = @" order by k.kods,nrinw "; 
						
						TKumul = Tabl( 106 , 48 , 0 ); 
						
					}
					else 
					{
						
					 if( kumulacja == "R" ) 
						{
							
							_sort = @"lpad(coalesce(r.opis,''),48,' ')||lpad(nrinw,50,'0')||lpad(z.rodzk,8,'0') as srt," ; 
							
							s3 = @" order by r.opis,nrinw "; 
							
							TKumul = Tabl( 106 , 48 , 0 ); 
							
						}
						else 
						{
							
							// Any kumulacja value other than D, M, O, K or R falls back to
							// grouping by grupa.
							_sort = @"lpad(coalesce(grupa,'0'),3,'0')||lpad(nrinw,50,'0')||lpad(z.rodzk,8,'0') as srt," ; 
							
							s3 = @" order by grupa,nrinw "; 
							
							TKumul = Tabl( 61 , 3 , 0 ); 
							
						}
						
					}
					
				}
				
			}
			
		}
		
		// This must run after the kumulacja branch, because _sort only holds a value once a branch
		// has set it.
		s1 = s1.Replace("_srt",_sort);
		
		// Concatenation order matters: s2 starts with WHERE and s3 with ORDER BY, and both are
		// appended after the last join in s1.
		SqlSetCommand(s1 + s2 + s3);
		SqlAddParameterT<short>( "roki",roki);
		SqlAddParameterT<short>( "mies",mies);
		SqlAddParameterT<DateTime>( "_data",d);
		SqlOpenQuery();
		}
    }
}

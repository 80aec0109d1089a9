/*
 * Builds and opens the main depreciation-plan query for PLANAM.A00. It first turns the chosen year
 * and month into a fiscal year and month through st.OblRM and the S1 module's starting month. It
 * then picks one of two texts: s1, which prorates yearly planned amounts from st_plan_r, or s11,
 * which sums monthly bookings from st_stam_m when that year equals rok. Both share the WHERE tail
 * for WarSelekt. Their order and sort key are set by kumulacja, which also fills TKumul for the
 * later SqlSorti in A00.
 */
using System;
using System.Linq;
using System.Windows.Forms;


using QualaTro.Algor;

namespace QualaTro.Report.S1.StPlan
{
    public partial class PLANAM : ReportBase
    {
        public  void    A90()
        {
            d = Data();
            // st.OblRM receives the module's starting month with _rok and _mc. Its second element
            // is selected first, so TROK1[0] holds element 2 and TROK1[1] holds element 1.
            SqlSetCommand(" SELECT (st.OblRM((mc_startowy)::INT2,:_rok::INT2,:_mc::INT2))[2],(st.OblRM((mc_startowy)::INT2,:_rok::INT2,:_mc::INT2))[1] FROM iksys.moduly where modul='S1'  ", 0);
            SqlAddParameter("_rok", _rok);
            SqlAddParameter("_mc", _mc);
            SqlOpenQuery(0);

            TROK1 = (Object[])ReadSelect(0);
            // roki takes element 1 and mies element 2. Both are bound to either query text and
            // drive every per-year and per-month test in them.
            roki = ToInt(TROK1[1]);
            mies = ToInt(TROK1[0]);

        // Plan variant. umnar adds the full amounts of years before roki plus the share for roki,
        // while umrok holds only that share. The share is mies/12 of the yearly amount when the
        // plan has no end (rok_end 0) or ends after that year. It is the whole amount when the
        // plan ended before (roki, mies), and mies/mc_end when it ends within roki, e.g. 1200 with
        // mies 3 and mc_end 6 gives 600. t_stawka keeps the lowest year with its rate, compared as
        // text, and [2] reads the rate.
        s1 = @"
            select
                 _srt,
            	e.nrinw,
            	e.nazwa,
            	k.kods,
            	r.kods,
            	pr.metld,
            	pr.t_stawka[2]::numeric as stawka,
            	coalesce(p.wartoscbz,0),
            	coalesce(wartoscbr,0),
            	coalesce(umorzbz,0),
            	coalesce(pr.umrok,0),
            	coalesce(pr.umnar,0),
            	e.grupa,
            	p.rok_gen,
            	case  when p.rok_end=0 then '' else p.rok_end||'-'||lpad(p.mc_end::text,2,'0') end,
            	coalesce(osoba.opis,'') as osoba,
            	coalesce(miejsce.opis,'') as miejsce,
            	coalesce(dzial.opis,'') as dzial
            	from st_stewi e
            		left join st_plan p on p.id_st_stewi=e.id
            		left join
             			(select id_st_plan,
            						sum(case when rok<:roki then umorzenie
            							    when rok=:roki then
            								case when rok=:roki then
            										case when pl.rok_end=0 then round(umorzenie*:mies/12,2)
            											when (pl.rok_end,pl.mc_end)<(:roki,:mies) then umorzenie
            										     when  (pl.rok_end=:roki) then round(umorzenie*:mies/pl.mc_end,2)
            											else round(umorzenie*:mies/12,2)
            										end
            								 else 0 end
            					   	       else 0 end) as umnar,
            						sum(case when rok=:roki then
            										case when pl.rok_end=0 then round(umorzenie*:mies/12,2)
            											when (pl.rok_end,pl.mc_end)<(:roki,:mies) then umorzenie
            										     when (pl.rok_end,pl.mc_end)=(:roki,:mies) then round(umorzenie*:mies/pl.mc_end,2)
            										     when  (pl.rok_end=:roki) then round(umorzenie*:mies/pl.mc_end,2)
            											else round(umorzenie*:mies/12,2)
            										end
            						else 0 end) as umrok,
            						max(case when rok=:roki then metld else 'L' end) as metld,
            					     min(ARRAY[rok::text,pr.stawka::text]) as t_stawka
            			   from st_plan_r pr
            				left join st_plan pl on pr.id_st_plan=pl.id
            			 group by id_st_plan
            			)
            		  pr on pr.id_st_plan=p.id
            		left join st_kst k  on e.id_st_kst=k.id
            		left join st_rodzs r on r.id=e.id_st_rodzs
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

            // Yearly-table variant for roki. Month 0 of st_stam_m holds the opening values: bow is
            // value increases minus decreases, and bou is the same for depreciation. um_mc is the
            // rate of month mies, and um_nar adds rates plus depreciation changes for months 1 to
            // mies. wbr and rok_gen are fixed at 0 so the column layout matches s1.
            s11 = @"
            	select
            	 	_srt,
            		e.nrinw,
            		nazwa,
            		k.kods,
            		r.kods,
            		metld,
            		p.st_am,
            		coalesce(bow,0),
            		0 as wbr,
            		coalesce(bou,0),
            		coalesce(um_mc,0) as um_mc,
            		coalesce(um_nar,0) as u_nar,
            		grupa,
            		0 as rok_gen,
            		case  when s.rok_end=0 then '' else s.rok_end||'-'||lpad(s.mc_end::text,2,'0') end,
            		coalesce(osoba.opis,'') as osoba,
            		coalesce(miejsce.opis,'') as miejsce,
            		coalesce(dzial.opis,'') as dzial
            from st_stewi e
            left join  st_stam p on e.id=p.id_st_stewi and p.rok=:roki
            left join st_rodzs r on r.id=e.id_st_rodzs
            left join st_kst k  on e.id_st_kst=k.id
            left join
            (select sm0.id_st_stam,
                                  coalesce(sum(sm0.um_nar ),0) as um_nar ,
                                  coalesce(sum(sm0.um_mc),0) as um_mc,
                                  coalesce(sum(sm0.bow),0) as bow,
            				   coalesce(sum(sm0.bou),0) as bou
                                              from ( select id_st_stam,mc,
                                                  coalesce(sum( case when  mc=0 then (coalesce(wzw_da,0)-coalesce(wzm_da,0)) else 0 end ),0) as bow,
            								coalesce(sum( case when  mc=0 then (coalesce(uzw,0)-coalesce(uzm,0)) else 0 end ),0) as bou,
            								coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(wzw_da,0) else 0 end ),0) as n_wn,
            								coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(wzm_da,0) else 0 end ),0) as n_ma,
                                                            coalesce(sum( case when mc =:mies then coalesce(rata,0) else 0 end ),0) as um_mc,
                                                            coalesce(sum( case when mc>0 and mc<=:mies then coalesce(rata,0)+(coalesce(uzw,0)-coalesce(uzm,0))  else 0 end ),0) as um_nar
                                                     from st_stam_m
                                                     where mc<=:mies
            								   and exists (select id from st_stam where id=id_st_stam and rok=:roki)
                                                     group by id_st_stam,mc
                                                    ) as sm0
                                              group by sm0.id_st_stam
                                       ) as sm   on sm.id_st_stam=p.id
            left join st_plan s on s.id_st_stewi=e.id and p.typam=s.typam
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

            // WHERE true gives WarSelekt a clause to attach to with AND, and with no filter it
            // leaves the result unchanged.
            s2 = @"WHERE  true ";

            s3 = @" order by grupa,nrinw   ";

            if( WarSelekt != "")
                s2 = Replace(s2, "WHERE", "WHERE " + WarSelekt + " AND ");

             // Each case sets the sort-key expression that replaces _srt, the ORDER BY and TKumul.
             // The first Tabl argument equals the width of the padded group prefix in the key: 48
             // for a description and 3 for the group.
             if(kumulacja=="D")
             {
                // lpad both pads and cuts, so a description longer than 48 characters is
                // truncated, and nrinw is zero-filled to 50.
                _sort="lpad(coalesce(dzial.opis,''),48,' ')||lpad(e.nrinw,50,'0') as srt";
                s3 = @" order by dzial,e.nrinw ";
                TKumul = Tabl(48,0);
             }
             else if(kumulacja=="M")
             {
                _sort="lpad(coalesce(miejsce.opis,''),48,' ')||lpad(e.nrinw,50,'0') as srt";
                s3 = @" order by miejsce,e.nrinw ";
                TKumul = Tabl(48,0);
             }
             else if(kumulacja=="O")
             {
                _sort="lpad(coalesce(osoba.opis,''),48,' ')||lpad(e.nrinw,50,'0') as srt";
                s3 = @" order by osoba,e.nrinw ";
                TKumul = Tabl(48,0);
             }
             else
             {
                // Any other kumulacja value, including empty, groups by asset group. Group '4'
                // with nrinw '123' gives '004', then 47 zeros, then '123'.
                _sort="lpad(coalesce(grupa,'0'),3,'0')||lpad(e.nrinw,50,'0') as srt";
                s3 = @" order by grupa,e.nrinw ";
                TKumul = Tabl(3,0);
             }

            // The sort expression replaces the _srt marker at the start of each SELECT list, so
            // the marker must stay in both texts.
            s1=Replace(s1,"_srt",_sort) ;
            s11=Replace(s11,"_srt",_sort) ;

            // rowne is only set here, never cleared; A00 resets it to false before calling this
            // method.
            if ( roki==rok)
                rowne=true;

            if( rowne)
            {
                // With raty set, um_nar counts only rates. The Replace needs the exact expression
                // text inside s11, so editing that expression would make this replacement silently
                // do nothing.
                if( raty)
                     s11=Replace(s11,"coalesce(rata,0)+(coalesce(uzw,0)-coalesce(uzm,0))","coalesce(rata,0)") ;
                SqlSetCommand(s11 + s2 + s3);
            }
            else
                SqlSetCommand(s1 + s2 + s3);

            // Both texts use roki and mies, so binding them does not depend on which text was
            // chosen.
            SqlAddParameter("roki",roki);
            SqlAddParameter("mies",mies);
            SqlAddParameter("typam",typam);

            // The query is opened on slot 0, and A00 runs the PLANAM algorithm right after this
            // returns.
            SqlOpenQuery(0);
        }
    }
}

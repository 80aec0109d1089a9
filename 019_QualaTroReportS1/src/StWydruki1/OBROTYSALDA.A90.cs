/*
 * Builds and runs the fixed-asset opening balance, turnover and closing balance query for one
 * period. The calendar month and year are first turned into a reporting month and year by two
 * database functions. Those values then feed a single SQL statement. The optional selection filter
 * and the bo flag edit the statement's text before it is opened.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1 {
      public partial class OBROTYSALDA : ReportBase {
          public void A90()   {
SqlSetCommand(" SELECT :mcKal,:rokKal ");
SqlOpenQuery();
TDATA=ReadSelect();
// Column 0 comes from rmkal_rm_m and column 1 from rmkal_rm_r, both cast to int2 and evaluated for
// the S1 calendar.
SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'S1'::varchar)::int2, modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'S1'::varchar)::int2  ");
SqlAddParameter ("_rok",rokKala);
SqlAddParameter ("_mc",mcKala);
SqlOpenQuery();
TROK1=ReadSelect();
// The indexes follow the SELECT order above, so the year is at 1 and the month at 0.
roki= ((object[])TROK1)[1]; mies= ((object[])TROK1)[0];
// Rows for month 0 give the opening value and depreciation, while months 1..mies give the debit
// and credit turnovers. sw and su are opening plus debit minus credit. For example, with mies=3,
// rows for month 4 onward are filtered out. The final inner join on st_zrodla drops assets that
// have no summed rows.
s1= @"
            select 	s.typam,
		lpad(grupa,3,'0'),
		grupa,
		coalesce((select opis from st_kst where trim(e.grupa)=trim(kods) limit 1 ),'') as opis,
		coalesce(bow,0),
		coalesce(bou,0),
		coalesce(n_wn,0),
		coalesce(n_ma,0),
		coalesce(u_wn,0),
		coalesce(u_ma,0),
     coalesce(sw,0),
		coalesce(su,0),
		nrinw,
		id_st_rodzs,
		nazwa,
		nowy,
		id_st_wlas,
		analityka,
		k.kods,
		0,
		false,
		r.kods,
		lpad(coalesce(grupa,'0'),3,'0')||lpad(nrinw,50,'0') as srt,
		s.st_am::text,
		to_char(e.dataf,'yy.MM.dd'),
		to_char(e.b_dat1p,'yy.MM.dd'),
		coalesce(e.nr_fabryczny,''),
		e.pozabil
from st_stewi e
left join
(select distinct on(id_st_stewi) id_st_stewi,d_nabycia,d_przyjecia from st_stdow order by id_st_stewi,d_dowodu) dd
on dd.id_st_stewi=e.id
left join  st_stam s on e.id=s.id_st_stewi
left join st_rodzs r on r.id=e.id_st_rodzs
left join st_kst k  on e.id_st_kst=k.id
left join
(select sm0.id_st_stam,sm0.id_st_zrodla,
                     coalesce(sum(sm0.bow),0) as bow,
			  coalesce(sum(sm0.bou),0) as bou,
			  coalesce(sum(sm0.n_wn),0) as n_wn,
			  coalesce(sum(sm0.n_ma),0) as n_ma,
			  coalesce(sum(sm0.u_wn),0) as u_wn,
			  coalesce(sum(sm0.u_ma),0) as u_ma,
           coalesce(sum(sm0.bow+sm0.n_wn-sm0.n_ma),0) as sw,
			 coalesce(sum(sm0.bou+sm0.u_wn-sm0.u_ma),0) as su
                              from ( select id_st_stam,mc,id_st_zrodla,
                         coalesce(sum( case when  mc=0 then (coalesce(wzw_da,0)-coalesce(wzm_da,0)) else 0 end ),0) as bow,
						coalesce(sum( case when  mc=0 then (coalesce(uzw,0)-coalesce(uzm,0)) else 0 end ),0) as bou,
						coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(wzw_da,0) else 0 end ),0) as n_wn,
						coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(wzm_da,0) else 0 end ),0) as n_ma,
						coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(uzw,0)+coalesce(rata,0) else 0 end ),0) as u_wn,
						coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(uzm,0) else 0 end ),0) as u_ma
                                         from st_stam_k
                                 where mc<= :mies
  								and exists (select id from st_stam where id=id_st_stam and rok=:roki)
                                 group by id_st_stam,mc,id_st_zrodla
                                ) as sm0
                          group by sm0.id_st_stam,sm0.id_st_zrodla
                   ) as sm   on sm.id_st_stam=s.id
	join st_zrodla z on z.id=sm.id_st_zrodla
    ";
s2= "WHERE  s.rok=:roki ";
s3= " order by srt   ";
if (WarSelekt!="") {
    // The filter becomes the first condition, joined by AND with the year test.
    s2= Replace(s2,"WHERE","WHERE "+WarSelekt+" AND ");
}
if (bo==T) {
    // The text removed here must match the SQL literally, so that u_wn then counts only uzw.
    s1= Replace(s1,"+coalesce(rata,0)","");
}
SqlSetCommand(s1+s2+s3);
// Bound as short to match the int2 values read above.
SqlAddParameterT<short> ("roki",roki);
SqlAddParameterT<short> ("mies",mies);
SqlOpenQuery();
          }
      }
}

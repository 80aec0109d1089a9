/*
 * Builds and opens a per-asset query of values and write-downs for one year up to one month. The
 * month and year come from modulf1.rmkal_rm_m and rmkal_rm_r applied to rokKala and mcKala and
 * feed :mies and :roki. The select is then extended with the selection, an optional edit driven by
 * bo, and the sort.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace QualaTro.Report.S1.StWydruki2
{
public partial class ROZNICEST:QualaTro.Algor.ReportBase
{
public void A90(){
SqlSetCommand(@" SELECT :mcKal,:rokKal ",0);
SqlOpenQuery(0,null);TDATA=(object[])ReadSelect(0);

SqlSetCommand(@" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'S1'::varchar)::int2, modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'S1'::varchar)::int2  ",0); 
SqlAddParameter("_rok",rokKala ); 
SqlAddParameter("_mc",mcKala ); 
// TROK1 holds the month at index 0 and the year at index 1.
;SqlOpenQuery(0,null);TROK1=(object[])ReadSelect(0);roki=TROK1[1];mies=TROK1[0];
// Month 0 rows give opening balances, months 1 to mies the movements, and rata counts only for
// month mies. An opening wzw_da of 1000 plus, with mies 3, a month-3 wzw_da of 200 and wzm_da of
// 50 gives wnar 1150 and wrok 150.
s1=@"
            select 	s.typam,
		lpad(grupa,3,'0'),
		grupa,
		(select opis from st_kst where trim(e.grupa)=trim(kods) limit 1) as opis,
		coalesce(wnar,0),
		coalesce(unar,0),
		coalesce(wrok,0),
		coalesce(urok,0),
		coalesce(rata,0),
		(coalesce(wnar,0)-coalesce(unar,0)) as netto,
  		0::numeric,
		0::numeric,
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
		lpad(coalesce(grupa,'0'),3,'0')||lpad(nrinw,50,'0')||s.typam as srt,
		s.st_am,
		to_char(dd.d_nabycia,'yy.MM.dd'),
		to_char(dd.d_przyjecia,'yy.MM.dd'),
		e.nr_fabryczny,
		e.pozabil
    from st_stewi e
    left join
    (select distinct on(id_st_stewi) id_st_stewi,d_nabycia,d_przyjecia from st_stdow order by id_st_stewi,d_dowodu) dd
    on dd.id_st_stewi=e.id
    left join  st_stam s on e.id=s.id_st_stewi
    left join st_rodzs r on r.id=e.id_st_rodzs
    left join st_kst k  on e.id_st_kst=k.id
    left join
    (select sm0.id_st_stam,
	     coalesce(sum(sm0.bow+sm0.n_wn-sm0.n_ma),0) as wnar,
		  coalesce(sum(sm0.bou+sm0.u_wn-sm0.u_ma),0) as unar,
		  coalesce(sum(sm0.n_wn-sm0.n_ma),0) as wrok,
   		  coalesce(sum(sm0.u_wn-sm0.u_ma),0) as urok,
		  coalesce(sum(sm0.rata),0) as rata
      from (
	     select id_st_stam,mc,
             coalesce(sum( case when  mc=0 then (coalesce(wzw_da,0)-coalesce(wzm_da,0)) else 0 end ),0) as bow,
		coalesce(sum( case when  mc=0 then (coalesce(uzw,0)-coalesce(uzm,0)) else 0 end ),0) as bou,
		coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(wzw_da,0) else 0 end ),0) as n_wn,
		coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(wzm_da,0) else 0 end ),0) as n_ma,
		coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(uzw,0)+coalesce(rata,0) else 0 end ),0) as u_wn,
		coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(uzm,0) else 0 end ),0) as u_ma,
		coalesce(sum( case when  mc=:mies  then coalesce(rata,0) else 0 end ),0) as rata
             from st_stam_k
             where mc<= :mies
			and exists (select id from st_stam where id=id_st_stam and rok=:roki)
	     group by id_st_stam,mc
 	    ) as sm0
	  group by sm0.id_st_stam
		   ) as sm   on sm.id_st_stam=s.id
    ";
s2 = @"WHERE  s.rok=:roki ";
s3 = @" order by srt   ";

if(WarSelekt!="") s2=s2.Replace("WHERE","WHERE "+WarSelekt+" AND ");
// This drops rata from u_wn only, the one place this exact text appears, so unar and urok leave
// out the monthly rata.
if(bo==T)s1=s1.Replace("+coalesce(rata,0)","");
s1=s1+s2+s3;

SqlSetCommand(s1);
// Both are bound as short to match the int2 values they were read from.
SqlAddParameterT<short>("roki",roki);
SqlAddParameterT<short>("mies",mies);
SqlOpenQuery(0,null);}
}}

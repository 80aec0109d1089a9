/*
 * Prepares the A90 report query. A first query builds a date from the calendar year and month. A
 * second query reads two int2 values from modulf1 functions. The main query lists st_stewi records
 * where stam2 or prpod is nonzero, adds an optional selection filter and a sort key that depends
 * on idfirm, and runs with that date as :_data.
 */
using System;
using QualaTro.Algor;
namespace QualaTro.Report.S1.StWydruki3
{
	public partial class PODATEKGRUNT:ReportBase
	{
		public void A90()
		{
			// The date's day part comes from place.maxday for the same year and month, and the
			// third column becomes d.
			SqlSetCommand(@" SELECT :mcKal,:rokKal,(:_rok||'-'||:_mc||'-'||place.maxday(:_rok::int2,:_mc::int2))::date ");
			SqlAddParameter("_rok",rokKala);
			SqlAddParameter("_mc",mcKala);
			SqlOpenQuery();
			TDATA=(object[])ReadSelect();
			d=TDATA[2];

			SqlSetCommand(@" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'S1'::varchar)::int2, modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'S1'::varchar)::int2  ");
			SqlAddParameter("_rok",rokKala);
			SqlAddParameter("_mc",mcKala);
			SqlOpenQuery();
			TROK1=(object[])ReadSelect();
			// Column 1 goes to roki and column 0 to mies.
			roki=TROK1[1];
			mies=TROK1[0];

			s1=@"
              select 	grupa,
            		(select opis from st_kst where trim(e.grupa)=trim(kods) limit 1) as opis,
            		coalesce(powie,0),
            		coalesce(stam2,0),
            		coalesce(pdsni,0),
            		coalesce(prpod,0),
            		nrinw,
            		id_st_rodzs,
            		nazwa,
            		k.kods,
            		r.kods,
            		_sort,
            		b_staww,
                      b_datli
            from st_stewi e
            left join st_rodzs r on r.id=e.id_st_rodzs
            left join st_kst k  on e.id_st_kst=k.id
            left join
            	(select id_st_stewi,st.ostatni(id_st_osoba) as os, st.ostatni(id_st_dzial) as dz,
            		 st.ostatni(id_st_miejsce) as mi
            		 from
            	(select id_st_stewi,id_st_dzial,id_st_osoba,id_st_miejsce
            			from st_stdow where d_dowodu<=:_data
            			 order by id_st_stewi,d_dowodu ) f
            	group by id_st_stewi
            	) d on d.id_st_stewi=e.id
            	left join st_osoba osoba      on  d.os=osoba.id
            	left join st_miejsce miejsce  on  d.mi=miejsce.id
            	left join st_dzial dzial      on  d.dz=dzial.id
                ";
			s2=@"WHERE ( coalesce(stam2,0)<>0 or coalesce(prpod,0)<>0) ";
			s3=@" order by srt";
			// WarSelekt is added in front of the existing condition, giving "WHERE <filter> AND (
			// ... )".
			if(WarSelekt!="")
				s2=Replace(s2,"WHERE",("WHERE "+WarSelekt)+" AND ");
			if(idfirm=="PEC")
			{
				// Rows are ordered by stam2 when it is nonzero and by prpod otherwise, zero-padded
				// to 8 characters, so 125 becomes '00000125' and sorts as a number would. lpad
				// also cuts longer values down to the given width.
				srt=@" case when coalesce(stam2,0)<>0 then lpad(coalesce(coalesce(stam2,0)::text,'0'),8,'0')||lpad(nrinw,30,'0') else lpad(coalesce(coalesce(prpod,0)::text,'0'),8,'0')||lpad(nrinw,12,'0') end as srt";
				s1=Replace(s1,"_sort",srt);
			}
			else
			{
				srt=@" lpad(grupa,8,'0')||lpad(nrinw,50,'0') as srt";
				s1=Replace(s1,"_sort",srt);
			}
		SqlSetCommand(s1+s2+s3);
		// :_data limits the st_stdow documents used for the person, department and place joins to
		// those dated on or before d.
		SqlAddParameterT<DateTime>("_data",d);
		SqlOpenQuery();
		}
	}
}

/*
 * Builds and opens the query for a payment summary report. It first loads the firm row, then fills
 * a grouped SQL template that splits amounts into four date buckets of the rok_info year. The
 * grupuj setting picks the key that replaces <sort> and the columns to hide. Selection conditions
 * are spliced in after the outer WHERE. When the firm's idoddz is "A", the query is wrapped in an
 * iksys.select_do_baz call before it is opened.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
	public partial class OPLATY1:ReportBase
	{
		public void A90()
		{
			// TFirma must be loaded first, because its eleventh field (idoddz, index 10) decides
			// below whether the query gets wrapped.
			SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,idoddz FROM iksys.v_firma1 ",0);
			SqlOpenQuery(0,null);
			TFirma=(object[])ReadSelect(0);
			// Buckets end on Apr 30, Jul 31 and Oct 31 of rok_info, so with rok_info 2023 a termp
			// of 2023-06-15 goes to kw2. A null termp falls to bucket 4 in both kw4 (through the
			// 2099 coalesce) and sort. Column 11, sort, is the group key joined with the bucket
			// number, and it leads the ORDER BY.
			s1=
@"
             select
            	(SELECT oddz_nazwa FROM public.wpx_oddz where oddz=r.oddz) as oddzial,
            	(SELECT zlew||' '||zlew_nazwa FROM public.wpx_zlew where oddz=r.oddz and zlew=r.zlew) as zlewnia,
            	coalesce(max(ro.k||'-'||ro.o),'') as typ,
            	max(nr_uzytk) as uzyt,
            	coalesce(sum(case when r.termp<=(rok_info::int::text||'-04-30')::date then r.kwota else 0 end),0) as kw1,
            	coalesce(sum(case when r.termp>(rok_info::int::text||'-04-30')::date and  r.termp<=(rok_info::int::text||'-07-31')::date then r.kwota else 0 end),0) as kw2,
            	coalesce(sum(case when r.termp>(rok_info::int::text||'-07-31')::date and  r.termp<=(rok_info::int::text||'-10-31')::date then r.kwota else 0 end),0) as kw3,
            	coalesce(sum(case when coalesce(r.termp,'2099-01-01')>(rok_info::int::text||'-10-31')::date  then r.kwota else 0 end),0) as kw4,
            	coalesce(sum(r.kwota_bank),0) as zaplata,
            	coalesce(max(r.id_wpx_oplaty_rejestr),0) as idr,
            	<sort>||case when r.termp<=(rok_info::int::text||'-04-30')::date then 1
            	       when r.termp>(rok_info::int::text||'-04-30')::date and  r.termp<=(rok_info::int::text||'-07-31')::date then 2
            	       when r.termp>(rok_info::int::text||'-07-31')::date and  r.termp<=(rok_info::int::text||'-10-31')::date then 3
            	       else 4
                       end as sort,
            	coalesce(sum(round(r.kwota_bank*0.9,2)),0) as zaplata90
            	from(
            	 	select nr_kwartal as kwartal,opera,typ_oplaty,coalesce(anuluj,false) as anuluj,d_dowodu,oddz,zlew,rodz_oplaty,rok_info,termp,kwota_bank,id_wpx_oplaty_rejestr,id_wpx_oplaty_uzytkownik,kwota,rok_ksi||lpad(mc_ksi::text,2,'0') as prrmm,rok_ksi||lpad(mc_ksi::text,2,'0') as prrmmz, id_wpx_oplaty_rejestr_bank from    wpx_oplaty_uzytkownik_rozlicz r
            	) r
                left join wpx_oplaty_uzytkownik u on u.id=r.id_wpx_oplaty_uzytkownik
            	left join v_rodzaj_oplaty	 ro on ro.v=r.rodz_oplaty
                left join wpx_oplaty_rejestr_bank rb on rb.id=r.id_wpx_oplaty_rejestr_bank
                 WHERE  true
                 group by r.typ_oplaty,r.oddz,r.zlew,rodz_oplaty,
                 case when r.termp<=(rok_info::int::text||'-04-30')::date then 1
            	       when r.termp>(rok_info::int::text||'-04-30')::date and  r.termp<=(rok_info::int::text||'-07-31')::date then 2
            	       when r.termp>(rok_info::int::text||'-07-31')::date and  r.termp<=(rok_info::int::text||'-10-31')::date then 3
            	       else 4
                       end
                       order by 11,r.oddz,r.zlew,max(u.nr_uzytk),rodz_oplaty,max(r.termp)
            	";
			// Every branch hides the columns among indexes 0 to 3 (oddzial, zlewnia, typ, uzyt)
			// whose field is not part of the chosen key. For example, grupuj 3 keys on oddz and
			// rodz_oplaty, so it keeps columns 0 and 2.
			if(grupuj.ToString()=="1")
			{
				s1=s1.Replace("<sort>","r.oddz");
				TKumul=Tabl(2,1,0);
				ColumnHide("p",1);
				ColumnHide("p",2);
				ColumnHide("p",3);
			}
			else if(grupuj.ToString()=="2")
			{
				s1=s1.Replace("<sort>","r.oddz||r.zlew");
				TKumul=Tabl(3,1,0);
				ColumnHide("p",2);
				ColumnHide("p",3);
			}
			else if(grupuj.ToString()=="3")
			{
				s1=s1.Replace("<sort>","r.oddz||coalesce(r.rodz_oplaty,' ')");
				TKumul=Tabl(3,1,0);
				ColumnHide("p",1);
				ColumnHide("p",3);
			}
			else if(grupuj.ToString()=="4")
			{
				s1=s1.Replace("<sort>","r.oddz||r.zlew||coalesce(r.rodz_oplaty,' ')");
				TKumul=Tabl(4,1,0);
				ColumnHide("p",3);
			}
			else if(grupuj.ToString()=="5")
			{
				s1=s1.Replace("<sort>","coalesce(r.rodz_oplaty,' ')");
				TKumul=Tabl(2,0);
				ColumnHide("p",0);
				ColumnHide("p",1);
				ColumnHide("p",3);
			}

			// Each call gives a condition string for the listed columns; an empty result adds no
			// filter.
			WarSelekt2=SubWarSelekt(WarSelekt,"r.zlew,r.rodz_oplaty,r.typ_oplaty,prrmm,r.termp,r.anuluj,r.kwartal");
			WarSelekt1=SubWarSelekt(WarSelekt,"r.d_dowodu,r.prrmmz");
			dynamic bregg=SubWarSelekt(WarSelekt,"coalesce(r.rok_info,0)");
			dynamic inne_koszty=SubWarSelekt(WarSelekt,"coalesce(rb.inne_koszty,false)");

			// string.Replace is case-sensitive, so only the outer uppercase WHERE matches, not the
			// lowercase where in the subselects. Each insert lands right after WHERE, ahead of the
			// earlier ones. Rows with opera = 1 bypass the date condition.
			if(WarSelekt1!="")s1=s1.Replace("WHERE","WHERE ("+WarSelekt1+" or case when r.opera=1 then true else false end ) AND ");
			if(WarSelekt2!="")s1=s1.Replace("WHERE","WHERE "+WarSelekt2+" AND ");
			if(bregg!="")s1=s1.Replace("WHERE","WHERE "+bregg+" AND ");
			if(inne_koszty!="")s1=s1.Replace("WHERE","WHERE "+inne_koszty+" AND ");

			if(TFirma[10]=="A")
			{
				// Quotes are doubled so the whole query can sit inside the single-quoted text
				// literal passed to iksys.select_do_baz.
				s1=s1.Replace("'","''");
				s2=@"
            			select a[1],a[2],a[3],a[4],a[5]::numeric,a[6]::numeric,a[7]::numeric,a[8]::numeric,a[9]::numeric,a[10],a[11],a[12]::numeric
            			from(
            		     select *
            			from iksys.select_do_baz('select array[oddzial,zlewnia,typ,uzyt,kw1::text,kw2::text,kw3::text,kw4::text,zaplata::text,idr::text,sort,zaplata90::text
            								  ]::text as a  from
            							 (<sel>) x
            							'::text)
            			x (baza text,a text[])
            			) x order by a[11]
            		";
				// The wrapper packs each row into a text array and casts the amount fields back to
				// numeric. It orders by a[11], the sort value, because the inner ORDER BY is not
				// carried over.
				s1=s2.Replace("<sel>",s1);
			}

			// This single-argument call relies on the default slot, which SqlOpenQuery(0, …) then
			// opens.
			SqlSetCommand(s1);
			SqlOpenQuery(0,null);
		}
	}
}

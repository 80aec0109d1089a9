/*
 * Builds and opens the data query for a budget report that compares accumulated costs and
 * quantities per equipment code against limits, followed by the individual postings behind them.
 * A90 puts the SQL text in s1, inserts optional filters into its WHERE placeholders, binds the
 * year/month range and the code length as parameters, and then opens the query through the base
 * class. The first UNION branch gives one summary row per code prefix and cost group. The second
 * branch gives posting rows with zero sums, ordered so they print under their summary.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZETW3 : ReportBase
        {
        public void A90()

        {
         // Source rows with wersja 1 and 4 fall into group 1, rows with 5 into group 3, and other
         // values keep their own group. Inside each sum the CASE tests the source row's own
         // wersja, so a group-1 row carries money from version 1 and quantity from version 4.
         // (rok,mc) BETWEEN compares year and month as a pair, so a range from month 11 of one
         // year to month 2 of the next includes month 12. Overage columns keep only the positive
         // part: a total of 1200 against a limit of 1000 gives 200, a total of 800 gives 0, and a
         // missing limit becomes 0, so the whole positive total counts as overage. Codes are cut
         // to :p characters and padded to :p, and sort joins the KZB number padded to 15 with the
         // code, so rows group by KZB first and then by code. Summary rows carry ndowo 0 for the
         // final ordering. UNION, unlike UNION ALL, also drops rows that are identical in every
         // column.
         s1 = @"
            select
            	rpad(coalesce(sub1,''),:p,' ') as sub1,coalesce(kw_narast_pal,0), coalesce(kw_mc_pal,0),coalesce(kw_narast_amo,0), coalesce(kw_mc_amo,0),
            	coalesce(kw_narast_poz,0), coalesce(kw_mc_poz,0),coalesce(il_narast_pal,0),coalesce(il_mc_pal,0),
            	wersja as wersja,cc.opis,coalesce(lim,0),coalesce(kzb_opis,'') as kzb_opis,rpad(coalesce(kzb,''),15,' ')||rpad(coalesce(sub1,''),:p,' ') as sort,
            	0::bigint as kontr,''::character varying as konto,''::character varying as nr_dowodu,
            	0::numeric as kwota,''::character varying as sd,0::int2 as ndowo,coalesce(lim_ilosc,0),coalesce(lim_pozos,0),coalesce(lim_ilosc_pozos,0),
            	coalesce(case when
            		((select kw_narast_pal-lim ) > 0)
            		then (select kw_narast_pal-lim )
            	else 0 end,0) as przekr_lim_pal,
            	coalesce(case when
            		((select il_narast_pal-lim_ilosc )> 0)
            		then (select il_narast_pal-lim_ilosc )
            	else 0 end,0)  as przekr_lim_ilosc_pal,
            	coalesce(case when
            		((select kw_narast_poz-lim_pozos ) > 0)
            		then (select kw_narast_poz-lim_pozos )
            	else 0 end,0) as przekr_lim_poz,coalesce(il_narast_poz,0),coalesce(il_mc_poz,0),''::text as mc
            	from
            		(select rpad(coalesce(sub1,''),:p,' ') as sub1,kw_narast_pal, kw_mc_pal,kw_narast_amo,
            		 kw_mc_amo,kw_narast_poz, kw_mc_poz,il_narast_pal,il_mc_pal,
            		wersja as wersja,opis,lim,coalesce(bb.kzb_opis,'') as kzb_opis,coalesce(bb.kzb,'') as kzb,
            		rpad(coalesce(bb.kzb,''),15,' ')||rpad(coalesce(sub1,''),:p,' ') as sort,
            		0::bigint as kontr,''::character varying as konto,''::character varying as nr_dowodu,
            		0::numeric as kwota,''::character varying as sd,0::int2 as ndowo,lim_ilosc,lim_pozos,lim_ilosc_pozos,
            		il_narast_poz,il_mc_poz
            	from (
                   select substring(sub1 for :p) as sub1,
            		sum( case when (rok,mc) between (:arok,:amc) and (:brok,:bmc) and wersja=1 then kw else 0.00 end) as kw_narast_pal,
            	      	sum(case when (rok,mc)=(:brok,:bmc) and wersja=1 then kw else 0.00 end) as kw_mc_pal,
            		sum( case when (rok,mc) between (:arok,:amc) and (:brok,:bmc) and wersja=2 then kw else 0.00 end) as kw_narast_amo,
            	        sum(case when (rok,mc)=(:brok,:bmc) and wersja=2 then kw else 0.00 end) as kw_mc_amo,
            		sum( case when (rok,mc) between (:arok,:amc) and (:brok,:bmc) and wersja=3 then kw else 0.00 end) as kw_narast_poz,
            	        sum(case when (rok,mc)=(:brok,:bmc) and wersja=3 then kw else 0.00 end) as kw_mc_poz,
            		sum( case when (rok,mc) between (:arok,:amc) and (:brok,:bmc) and wersja=4 then kw else 0.00 end) as il_narast_pal,
                            sum(case when (rok,mc)=(:brok,:bmc) and wersja=4 then kw else 0.00 end) as il_mc_pal,
            		sum( case when (rok,mc) between (:arok,:amc) and (:brok,:bmc) and wersja=5 then kw else 0.00 end) as il_narast_poz,
            	        sum(case when (rok,mc)=(:brok,:bmc) and wersja=5 then kw else 0.00 end) as il_mc_poz,
            		case when wersja=1 then 1 when wersja=4 then 1 when wersja=5 then 3 else wersja end as wersja
                   from (
                          select coalesce(sub1,'') as sub1,coalesce(sub2,'') as sub2,coalesce(sub3,'') as sub3,coalesce(sub4,'') as sub4,
                                 coalesce(sub5,'') as sub5,coalesce(sub6,'') as sub6,coalesce(sub7,'') as sub7,coalesce(sub8,'') as sub8,
                                 rok,mc,kw_wykon0 as kw,z.wersja
                          from ks_planzsz z
                          left join ks_planzsz_m m on m.id_ks_planzsz=z.id
                        ) x
            	group by substring(sub1 for :p),case when wersja=1 then 1 when wersja=4 then 1 when wersja=5 then 3 else wersja end
            	) y
            	left join (
            		select analityka,aa.opis,coalesce(lim,0) as lim,lpad(fs.lporz::text,2,'0') as kzb,fs.opis as kzb_opis,
            		coalesce(lim_ilosc,0) as lim_ilosc,coalesce(lim_pozos,0) as lim_pozos,coalesce(lim_ilosc_pozos,0) as lim_ilosc_pozos
            		from (
            		select analityka, opis,0::numeric as lim,'' as kzb,0::numeric as lim_ilosc,0::numeric as lim_pozos,0::numeric as lim_ilosc_pozos from zallelor_slkatsprz
            		union all
            		select kods, opis,0::numeric as lim,'' as kzb,0::numeric as lim_ilosc,0::numeric as lim_pozos,0::numeric as lim_ilosc_pozos from zallelor_slgrsprz
            		union all
            		select kods, opis,0::numeric as lim,'' as kzb,0::numeric as lim_ilosc,0::numeric as lim_pozos,0::numeric as lim_ilosc_pozos from zallelor_slsprz
            		union all
            		select p3.kods||coalesce(p4.nr_rejestracyjny), p4.opis||' - '||coalesce(p4.nr_rejestracyjny,''),sum(p5.lim),p4.kzb,sum(p5.lim_ilosc),sum(p5.lim_pozos),sum(p5.lim_ilosc_pozos) from zallelor_slurz p4
            		left join zallelor_slsprz p3 on p3.id=p4.id_zallelor_slsprz
            		left join zallelor_slurz_limit p5 on (
            			p5.id_zallelor_slurz=p4.id and ((rok,mc) between (:arok,:amc) and (:brok,:bmc))
            					)
            					group by p3.kods,p4.nr_rejestracyjny,p4.opis,p4.kzb ) aa
            		left join firma_slownik_poz fs on aa.kzb=fs.kods ) bb on bb.analityka=y.sub1) cc
            	WHERE true
            union
            select * from (
            	select rpad(coalesce(sub1,''),:p,' ') as sub1,0::numeric as kw_narast_pal,0::numeric as kw_mc_pal,0::numeric as kw_narast_amo,
            	0::numeric as kw_mc_amo,0::numeric as il_narast_pal,0::numeric as il_mc_pal,
            	0::numeric as kw_narast_poz,0::numeric as  kw_mc_poz,
            	case when ccc.wersja=1 then 1 when ccc.wersja=4 then 1 when ccc.wersja=5 then 3 else ccc.wersja end as wersja,
            	ccc.opis as opis, 0::numeric as lim,coalesce(bbb.kzb_opis,'')::text as kzb_opis,rpad(coalesce(bbb.kzb,''),15,' ')||rpad(coalesce(ccc.sub1,''),:p,' ') as sort,
            	ccc.kontr,ccc.konto,ccc.nr_dowodu,
            	ccc.kwota,ccc.sd,ccc.ndowo::int2,bbb.lim_ilosc,bbb.lim_pozos,bbb.lim_ilosc_pozos,
            	0::numeric as przekr_lim_pal,
            	0::numeric as przekr_lim_ilosc_pal,
            	0::numeric as przekr_lim_poz,0::numeric as il_narast_poz,0::numeric as il_mc_poz,ccc.mc
            	from (
            		select rpad(coalesce(po.sub1,''),:p,' ')as sub1,0::numeric as kw_narast_pal,0::numeric as kw_mc_pal,0::numeric as kw_narast_amo,
            		0::numeric as kw_mc_amo,0::numeric as il_narast_pal,0::numeric as il_mc_pal,
            		0::numeric as kw_narast_poz,0::numeric as  kw_mc_poz,po.wersja as wersja,
            		po.opis as opis, 0::numeric as lim,rpad('',0,' ')::text as kzb,''::text as sort,
            		d.id_kontr_perso as kontr,d.konto as konto,d.nr_dowodu as nr_dowodu,
            		d.kwota as kwota,po.sd as sd,po.ndowo as ndowo,d.rok_kal||'-'||lpad(d.mc_kal::text,2,'0') as mc
            		from ks_planobroty po
            		left join ks_dekret d on po.id_ks_dekret=d.id where
            			(d.rok,d.mc) between (:arok,:amc) and (:brok,:bmc) ) ccc
            	left join (
            		select rpad(coalesce(analityka,''),:p,' ') as analityka,aaa.opis,coalesce(lim,0) as lim,lpad(fs.lporz::text,2,'0') as kzb,fs.opis as kzb_opis,coalesce(lim_ilosc,0) as lim_ilosc ,coalesce(lim_pozos,0) as lim_pozos,coalesce(lim_ilosc_pozos,0) as lim_ilosc_pozos
            		from (select analityka, opis,0::numeric as lim,'' as kzb,0::numeric as lim_ilosc,0::numeric as lim_pozos,0::numeric as lim_ilosc_pozos from zallelor_slkatsprz
            		union all
            		select kods, opis,0::numeric as lim,'' as kzb,0::numeric as lim_ilosc,0::numeric as lim_pozos,0::numeric as lim_ilosc_pozos from zallelor_slgrsprz
            		union all
            		select kods, opis,0::numeric as lim,'' as kzb,0::numeric as lim_ilosc,0::numeric as lim_pozos,0::numeric as lim_ilosc_pozos from zallelor_slsprz
            		union all
            		select p3.kods||coalesce(p4.nr_rejestracyjny), p4.opis||' - '||coalesce(p4.nr_rejestracyjny,''),sum(p5.lim),p4.kzb,0::numeric as lim_ilosc,0::numeric as lim_pozos,0::numeric
            		from zallelor_slurz p4
            		left join zallelor_slsprz p3 on p3.id=p4.id_zallelor_slsprz
            		left join zallelor_slurz_limit p5 on (
            			p5.id_zallelor_slurz=p4.id and (rok,mc) between (:arok,:amc) and (:brok,:bmc))
            			group by p3.kods,p4.nr_rejestracyjny,p4.opis,p4.kzb ) aaa
            		left join firma_slownik_poz fs on aaa.kzb=fs.kods ) bbb on bbb.analityka=ccc.sub1 ) ddd
            	WHERE true
            	order by sort, wersja ,ndowo
            	";
            // Each branch ends in "WHERE true", so injecting "WHERE cond AND " produces "WHERE
            // cond AND true". This leaves valid SQL without needing to know whether other
            // conditions follow.
            if(WarSelekt!="" )
                s1=Replace(s1,"WHERE","WHERE "+ WarSelekt +" AND ");

            // This runs after the WarSelekt step, so its text lands in front of that condition:
            // "WHERE sub1 ~(...) AND cond AND true". The ~ operator with '^' prepended is a
            // regular-expression prefix match. A filter of AB keeps codes such as AB12, and any
            // regex characters in the value act as pattern syntax.
            if ( ! IsEmpty(sub1)) 
                s1 = Replace(s1,"WHERE","WHERE sub1 ~('^'||:sub1) AND ");

            // Parameters are bound by name after the final SQL text is set. Each :name in the
            // text, including repeated ones such as :p and the range bounds, takes its value from
            // these calls.
            SqlSetCommand(s1);
            SqlAddParameter("arok",roka);
            SqlAddParameter("amc",mca);
            SqlAddParameter("brok",rokb);
            SqlAddParameter("bmc",mcb);
            SqlAddParameter("aksiegi",ksiegia);
            // il_anal sets both the prefix length used for grouping and the padding width. With 4,
            // a code ABCDEF is grouped as ABCD, and a shorter code AB is padded to "AB  " so it
            // can match the padded dictionary keys.
            SqlAddParameter("p",il_anal);
            SqlAddParameter("il_mc", il_mc);
            // The sub1 parameter is bound only in the same case where the :sub1 placeholder was
            // inserted above, so the text and the parameter list stay in step.
            if ( ! IsEmpty(sub1))
                SqlAddParameter("sub1",sub1);
            SqlOpenQuery(0,null);
        }
    }
}

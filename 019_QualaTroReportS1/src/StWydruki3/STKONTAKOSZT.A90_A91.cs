/*
 * Builds a fixed-asset account analysis for one month, splitting each asset's value and
 * depreciation across accounts by percentage. A90 turns the calendar month and year (mcKala,
 * rokKala) into the month and year stored in roki and mies. It then runs one query that uses those
 * two values together with the WarSelekt filter. A91 sets the report titles and flags and prints a
 * two-row column header.
 */
namespace QualaTro.Report.S1.StWydruki3
{
    using System;
    using System.Linq;
    using Algor;

    public partial class STKONTAKOSZT : ReportBase
    {

        public void A90()
        {
            // Reads the :mcKal and :rokKal values back as a single row into TDATA.
            SqlSetCommand(" SELECT :mcKal,:rokKal ");
            SqlOpenQuery();
            TDATA = ReadSelect()as object[];
            // Passes the calendar year and month through the two modulf1.rmkal functions with 'S1'
            // and casts both results to int2. The first column holds the month and the second
            // holds the year.
            SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'S1'::varchar)::int2, modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'S1'::varchar)::int2  ");
            SqlAddParameter("_rok", rokKala);
            SqlAddParameter("_mc", mcKala);
            SqlOpenQuery();
            TROK1 = ReadSelect()as object[];
            // The result columns are ordered month then year, so index 1 feeds roki and index 0
            // feeds mies.
            roki = TROK1[1];
            mies = TROK1[0];
            // The innermost query sums st_stam_k per asset record and source. Rows with mc=0 give
            // the opening value and depreciation, months 1 to mies give the cumulative changes and
            // rata instalments, and month mies alone gives the monthly figures. Each st_koszt row
            // takes its procent share, rounded to 2 places. The outer levels move the rounding
            // remainder onto row 1 of each nrinw/zid group, so the shares always sum to the full
            // amount. For example, 100.00 split 33.33% three ways gives 33.33 each, totalling
            // 99.99, so row 1 becomes 100.00 - 99.99 + 33.33 = 33.34.
            s1 = @"
            select  srt,konto,nrinw,nazwa,dzial,
	                case when  lp=1 then (bow-s_bow+p_bow) else p_bow end  as p_bow ,
	                case when  lp=1 then (bou-s_bou+p_bou) else p_bou end  as p_bou,
	                case when  lp=1 then (n_war-s_n_war+p_n_war) else p_n_war end  as p_n_war,
	                case when  lp=1 then (n_um-s_n_um+p_n_um) else p_n_um end  as p_n_um,
	                case when  lp=1 then (mc_war-s_mc_war+p_mc_war) else p_mc_war end  as p_mc_war,
	                case when  lp=1 then (mc_um-s_mc_um+p_mc_um) else p_mc_um end  as p_mc_um,
	                case when  lp=1 then (u_nar-s_u_nar+p_u_nar) else p_u_nar end  as p_u_nar,
	                case when  lp=1 then (u_mc-s_u_mc+p_u_mc) else p_u_mc end  as p_u_mc
            from (
                select  srt,konto,nrinw,nazwa,dzial,row_number() over  (partition by nrinw, zid)  as  lp,
	                    bow,p_bow,sum(p_bow) over  (partition by nrinw,zid) as s_bow,
	                    bou,p_bou,sum(p_bou) over  (partition by nrinw,zid) as s_bou,
	                    n_war,p_n_war,sum(p_n_war) over  (partition by nrinw,zid) as s_n_war,
	                    n_um,p_n_um,sum(p_n_um) over  (partition by nrinw,zid) as s_n_um,
	                    mc_war,p_mc_war,sum(p_mc_war) over  (partition by nrinw,zid) as s_mc_war,
	                    mc_um,p_mc_um,sum(p_mc_um) over  (partition by nrinw,zid) as s_mc_um,
	                    u_nar,p_u_nar,sum(p_u_nar) over  (partition by nrinw,zid) as s_u_nar,
	                    u_mc,p_u_mc,sum(p_u_mc) over  (partition by nrinw,zid) as s_u_mc
        
	            from (
                    select
            		    lpad(coalesce(ks.konto,''),16,'0')||lpad(nrinw,50,'0')||lpad(z.rodzk,20,'0') as srt,
            		    ks.konto,
            		    nrinw,
            		    nazwa,
            		    coalesce(dzial.opis,'') as dzial,
            		    round(coalesce(bow,0)*coalesce(ks.procent,0)/100.0,2) as p_bow,
            		    round(coalesce(bou,0)*coalesce(ks.procent,0)/100.0,2) as p_bou,
            		    round(coalesce(n_war,0)*coalesce(ks.procent,0)/100.0,2) as p_n_war,
            		    round(coalesce(n_um,0)*coalesce(ks.procent,0)/100.0,2) as p_n_um,
            		    round(coalesce(mc_war,0)*coalesce(ks.procent,0)/100.0,2) as p_mc_war,
            		    round(coalesce(mc_um,0)*coalesce(ks.procent,0)/100.0,2) as p_mc_um,
                        round(coalesce(u_nar,0)*coalesce(ks.procent,0)/100.0,2) as p_u_nar,
            		    round(coalesce(u_mc,0)*coalesce(ks.procent,0)/100.0,2) as p_u_mc,
            		    bow,bou,n_war,n_um,mc_war,mc_um,u_nar,u_mc,z.id as zid
            	    from st_koszt ks
            	    left join st_stewi e on e.id=ks.id_st_stewi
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
            				  coalesce(sum(sm0.n_war),0) as n_war,
            				  coalesce(sum(sm0.n_um),0) as n_um,
            				  coalesce(sum(sm0.mc_war),0) as mc_war,
            				  coalesce(sum(sm0.mc_um),0) as mc_um,
                              coalesce(sum(sm0.u_nar),0) as u_nar,
            				  coalesce(sum(sm0.u_mc),0) as u_mc
                          from ( select id_st_stam,mc,id_st_zrodla,
            						coalesce(sum( case when  mc=0 then (coalesce(wzw_da,0)-coalesce(wzm_da,0)) else 0 end ),0) as bow,
            						coalesce(sum( case when  mc=0 then (coalesce(uzw,0)-coalesce(uzm,0)) else 0 end ),0) as bou,
            						coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(wzw_da,0)-coalesce(wzm_da,0) else 0 end ),0) as n_war,
            						coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(uzw,0)-coalesce(uzm,0) else 0 end ),0) as n_um,
            						coalesce(sum( case when  mc=:mies then coalesce(wzw_da,0)-coalesce(wzm_da,0) else 0 end ),0) as mc_war,
            						coalesce(sum( case when  mc=:mies then coalesce(uzw,0)-coalesce(uzm,0) else 0 end ),0) as mc_um,
            						coalesce(sum( case when  mc<=:mies and mc>0 then coalesce(rata,0) else 0 end ),0) as u_nar,
            						coalesce(sum( case when  mc=:mies  then coalesce(rata,0) else 0 end ),0) as u_mc
            						 from st_stam_k
                                                     where mc<= :mies
            									and exists (select id from st_stam where id=id_st_stam and rok=:roki)
                                                     group by id_st_stam,mc,id_st_zrodla
                                                    ) as sm0
                                              group by sm0.id_st_stam,sm0.id_st_zrodla
                                       ) as sm   on sm.id_st_stam=s.id
            	    join st_zrodla z on z.id=sm.id_st_zrodla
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
                    WHERE  s.rok=:roki and ks.rok=:roki and ks.mc=:mies
                     ) x) y 
                    order by srt
                ";
            // A non-empty selection condition is spliced in as "WHERE cond AND" ahead of the
            // existing filter. String.Replace is case-sensitive, so only the uppercase WHERE of
            // the outer filter matches. The lowercase where inside the st_stam_k subquery is left
            // unchanged.
            if (WarSelekt != "")
            {
                s1 = s1.Replace("WHERE", ("WHERE " + (WarSelekt + " AND ")));
            }
            SqlSetCommand(s1);
            // Both parameters are bound as short to match the int2 values read above. Only asset
            // records and st_koszt rows for that year and month appear. The inner join on
            // st_zrodla drops records that have no st_stam_k rows up to mies.
            SqlAddParameterT<short>("roki", roki);
            SqlAddParameterT<short>("mies", mies);
            // The result is left open, ordered by srt. srt concatenates the account zero-padded to
            // 16 characters, the asset number to 50 and the source kind to 20. The fixed widths
            // make plain text order group rows by account, then asset, then source kind.
            SqlOpenQuery();
        }

        public void A91()
        {
            // The page, move and selection flags and the report name are all assigned before
            // NAGLOWEK0 runs. The second title line is set to an empty string.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Analityka kont";
            // The month label comes from the calendar pair mcKala and rokKala, not from the mies
            // and roki values that A90 derives.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0");
            // The two DruP calls print a two-row header in which each p01 caption sits above its
            // partner in p02. For example, the opening value caption stands over opening
            // depreciation, and "Wartość" over "netto" labels the last column.
            DruP("p01", "Lp ", @"Konto	   ", "Nazwa  ", " Wart. początk.", "+/-wart. narast.", "+/-wart.  mc", "Umorz narast.", "Wartość ");
            DruP("p02", "   ", @"Numer     ", "środka trwałego ", "Umorz. początk.", "+/-umorz. narast.", "+/-umorz. mc", "Umorz. mc    ", "netto   ");
        }

    }

}

/*
 * A90 opens the dataset for the cost-account statement. Two database functions turn rokKala and
 * mcKala into a year and month, held in TROK. Unless idfirm is "OPG", st.konta_kosztowe is run
 * with that year and month before anything is read. A90 then builds the month-end date d, turns
 * off nested-loop joins and opens s11 filtered by s2 and ordered by s3, with TROK and d as
 * parameters.
 */
namespace QualaTro.Report.S1.StWydruki2 {
    using System;
    using QualaTro.Algor;

    public partial class STKONTA : ReportBase {
        public void A90() {
            this.SqlSetCommand(" SELECT modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'S1'::varchar)::int2, modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'S1'::varchar)::int2  ");
            this.SqlAddParameter("_rok", this.rokKala);
            this.SqlAddParameter("_mc", this.mcKala);
            this.SqlOpenQuery();
            // TROK[0] is the year and TROK[1] the month. They feed st.konta_kosztowe below and
            // become roki and mies in the main query.
            this.TROK = this.ReadSelect();
            if(this.idfirm != "OPG") {
                this.SqlSetCommand(" select st.konta_kosztowe(:_rok::smallint, :_mc::smallint) ");
                this.SqlAddParameter("_rok", this.TROK[0]);
                this.SqlAddParameter("_mc", this.TROK[1]);
                this.SqlOpenDml();
            }
            
            // TDATA[2] is a date built from the year, month and the day returned by place.maxday.
            // Only that column is kept, as d.
            this.SqlSetCommand(" SELECT :mcKal,:rokKal,(:rokKal||'-'||:mcKal||'-'||place.maxday(:rokKal::int2,:mcKal::int2))::date  ");
            this.SqlOpenQuery();
            this.TDATA = this.ReadSelect();
            this.d = this.TDATA[2];
            // SET LOCAL keeps nested loops off until the transaction ends. A00 turns them back on
            // after sorting.
            this.SqlSetCommand(" set local enable_nestloop to false; ");
            this.SqlOpenDml();
            this.s1 = @"
            	set local enable_nestloop to false;
            select r.kods||lpad(e.nrinw,50,' ')||k.konto as srt,
            		e.nrinw,
            		e.grupa,
            		e.nazwa,
            		coalesce(k.konto,''),
            		k.b_wartosc,
            		k.p_wartosc,
            		k.bnar,
            		k.pnar,
            		k.procent,
            		r.opis,
            		e.nr_fabryczny,
            		e.pozabil
            from st_stewi e
            	left join st_rodzs r on e.id_st_rodzs=r.id
            	left join
            	           (select id_st_stewi,konto,procent,
            				coalesce(sum( case when  mc=:mies then b_wartosc else 0 end ),0) as b_wartosc,
            				coalesce(sum( case when  mc=:mies then p_wartosc else 0 end ),0) as p_wartosc,
            				coalesce(sum( case when  mc<=:mies then b_wartosc else 0 end ),0) as bnar,
            				coalesce(sum( case when  mc<=:mies then p_wartosc else 0 end ),0) as pnar
            			     from st_koszt
                                         where mc<=:mies  and rok=:roki
                                         group by id_st_stewi,konto,procent
                                )
                                k on e.id=k.id_st_stewi
             ";

            // The inner query adds to each st_koszt amount the write-offs from PKS documents for
            // the same asset, rok_kal and mc_kal whose b_konto_u or p_konto_u equals the cost
            // account. It then sums per asset, account and percent for year roki: the month's own
            // values where mc = mies, and running totals where mc <= mies. The last join chooses
            // each asset's person, department and place with st.ostatni. It looks at documents
            // dated up to _data, ordered by document date.
            this.s11 = @"
            set local enable_nestloop to false;
            select r.kods||lpad(e.nrinw,50,' ')||k.konto as srt,
            		e.nrinw,
            		e.grupa,
            		e.nazwa,
            		coalesce(k.konto,''),
            		coalesce(k.b_wartosc,0),
            		coalesce(k.p_wartosc,0),
            		coalesce(k.bnar,0),
            		coalesce(k.pnar,0),
            		k.procent,
            		r.opis,
            		e.nr_fabryczny,
            		e.pozabil
            from st_stewi e
            	left join st_rodzs r on e.id_st_rodzs=r.id
            	left join
            	           (select id_st_stewi,konto,procent,
            				coalesce(sum( case when  mc=:mies then b_wartosc else 0 end ),0) as b_wartosc,
            				coalesce(sum( case when  mc=:mies then p_wartosc else 0 end ),0) as p_wartosc,
            				coalesce(sum( case when  mc<=:mies then b_wartosc else 0 end ),0) as bnar,
            				coalesce(sum( case when  mc<=:mies then p_wartosc else 0 end ),0) as pnar
            			     from (select k.id_st_stewi,k.konto,k.procent,k.rok,k.mc,
            					(coalesce(k.b_wartosc,0)+coalesce(bum,0)) as b_wartosc,
            					(coalesce(k.p_wartosc,0)+coalesce(pum,0)) as p_wartosc
            					from st_koszt k
            					left join
            					(select id_st_stewi,rok,mc,sum(p.b_umorzenie) as bum,sum(p.p_umorzenie) as pum,
            						p.b_konto_u,p.p_konto_u from st_stdow d
            						join st_typdow t on t.id=d.id_st_typdow and typdow='PKS'
            						left join st_stdow_poz p on p. id_st_stdow=d.id
            						group by id_st_stewi,rok,mc,p.b_konto_u,p.p_konto_u
            					) d on d.id_st_stewi=k.id_st_stewi and k.rok_kal=d.rok and k.mc_kal=d.mc
            						and (k.konto=d.b_konto_u or k.konto=d.p_konto_u )
            				) g
                                         where mc<=:mies  and rok=:roki
                                         group by id_st_stewi,konto,procent
                                ) k on e.id=k.id_st_stewi
            left join
            ( select id_st_stewi,st.ostatni(id_st_osoba) as os, st.ostatni(id_st_dzial) as dz,
            		 st.ostatni(id_st_miejsce) as mi
            	 from
            	( select id_st_stewi,id_st_dzial,id_st_osoba,id_st_miejsce
            			from st_stdow
            			 where d_dowodu<=:_data
            			order by id_st_stewi,d_dowodu
            	 ) f
            	group by id_st_stewi
            ) d on d.id_st_stewi=e.id
            left join st_osoba osoba      on  d.os=osoba.id
            left join st_miejsce miejsce  on  d.mi=miejsce.id
            left join st_dzial dzial      on  d.dz=dzial.id
            ";
            
              // The condition starts as "WHERE true", so each filter can be prefixed by replacing
              // "WHERE" with "WHERE cond AND". With WarSelekt "e.grupa='1'" and zero false, the
              // result is "WHERE ( k.b_wartosc<>0 …) AND e.grupa='1' AND true".
              this.s2 = " WHERE true  ";

              // srt pads nrinw on the left with spaces to 50 characters, so within one kods
              // inventory number "7" sorts before "12".
              this.s3 = " order by srt ";
              
              if (this.WarSelekt != "" ){   s2 = s2.Replace("WHERE","WHERE " + this.WarSelekt + " AND "); }
            
              // Assets with no cost rows have NULL k values, so they fail this test and are
              // dropped whenever zero is false.
              if (!zero) s2 = s2.Replace("WHERE","WHERE ( k.b_wartosc<>0 or k.p_wartosc<>0 or k.bnar<>0 or k.pnar<>0) AND " );

              // Only s11 is executed, and the parameters below bind roki, mies and _data inside
              // it.
              this.SqlSetCommand(s11 + s2 +s3);
              this.SqlAddParameter("roki",TROK[0]);
              this.SqlAddParameter("mies",TROK[1]);
              this.SqlAddParameterT<DateTime>("_data",this.d);
              this.SqlOpenQuery();
        }
    }
}

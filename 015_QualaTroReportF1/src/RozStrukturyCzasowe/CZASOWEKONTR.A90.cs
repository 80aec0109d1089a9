/*
 * Builds and opens a receivables aging query for one reference day. It loads company header fields
 * and an SQL expression for the counterparty name, runs algorithm step 90, then wraps the s1 text
 * in a query that buckets each outstanding amount (f_fakt minus f_zapl) by days past due into kw0
 * to kw6. Sort order, optional discount filtering and the day bounds d0 to d5 are then patched in
 * as text placeholders or parameters. Step 92 runs after the parameters are bound and before the
 * query is opened.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozStrukturyCzasowe
{
    public partial class CZASOWEKONTR : ReportBase
	{
		public void A90(){
			SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
			SqlOpenQuery(0);
			TFirma = (object[])(ReadSelect());
			SqlSetCommand(" SELECT nazwa_kontr_roz FROM firma LIMIT 1 ");
			SqlOpenQuery(0);
			NAZKON = (object[])(ReadSelect());
			// The value read here is an SQL expression, not a name; it is pasted into the query
			// text below as the naz_kon column and, when grouping by counterparty, into the sort
			// key.
			nazkon = (NAZKON)[0];
			// This is set before step 90 runs.
			join_zapl = "T";
			RunAlgor("ROZSELECT",90);
			// Bucket kw0 takes amounts not yet due or with no due date. kw1 to kw5 take the closed
			// ranges d0..d1, d1+1..d2 and so on up to d5, and kw6 takes anything past d5. For
			// example, with d0=1 and d1=30, an item 10 days overdue lands in kw1. The words
			// sortuj, join_skonta, 9=9 and 22=22 are placeholders replaced below.
			s2 =@"
            select    konto,
            	     f_nr_dowodu,
            		d_dowodu,
            		term_p,
            		dni_zw,
            		kw,kw0,kw1,kw2,kw3,kw4,kw5,kw6,
            		sort as srt,
            		naz_kon
              from (
                     select f_konto as konto,
                            f_nr_dowodu,
                            coalesce(rf.d_dowodu,zf.d_dowodu) as d_dowodu,
                            coalesce(rf.term_p,zf.term_p) as term_p,
                            f_fakt,
            			  f_zapl,
            			  sortuj,
            			  coalesce((:p_dzien::date)-coalesce(rf.term_p,zf.term_p),0) as dni_zw,
                            "+nazkon+@" as naz_kon,f_fakt-f_zapl as kw,
            			  case when (:p_dzien::date)-coalesce(rf.term_p,zf.term_p)<=0 OR coalesce(rf.term_p,zf.term_p)  is null then f_fakt-f_zapl else 0 end  as kw0,
                            case when (:p_dzien::date)-coalesce(rf.term_p,zf.term_p)  BETWEEN  (:d0 ) and :d1 then f_fakt-f_zapl else 0 end  as kw1,
                            case when (:p_dzien::date)-coalesce(rf.term_p,zf.term_p)  BETWEEN (:d1+1) and :d2 then f_fakt-f_zapl else 0 end  as kw2,
                            case when (:p_dzien::date)-coalesce(rf.term_p,zf.term_p)  BETWEEN (:d2+1) and :d3 then f_fakt-f_zapl else 0 end  as kw3,
                            case when (:p_dzien::date)-coalesce(rf.term_p,zf.term_p)  BETWEEN (:d3+1) and :d4 then f_fakt-f_zapl else 0 end  as kw4,
                            case when (:p_dzien::date)-coalesce(rf.term_p,zf.term_p)  BETWEEN (:d4+1) and :d5 then f_fakt-f_zapl else 0 end  as kw5,
                            case when (:p_dzien::date)-coalesce(rf.term_p,zf.term_p)>coalesce(:d5,0)          then f_fakt-f_zapl else 0 end  as kw6
                     from ( "+s1+@" ) r
                     LEFT JOIN ks_rozrachunki  rf ON  rf.id =  r.f_id[3]
                     LEFT JOIN ks_rozrachunki  zf ON  zf.id = -r.f_id[3]
                     LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3]
                     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                     LEFT JOIN sl_sd          sdf ON sdf.id = f_id[5]
                     LEFT JOIN sl_akwiz       akw ON akw.id = f_id[6]
                     LEFT JOIN sl_zlece       zle ON zle.id = f_id[7]
                     LEFT JOIN ks_rozrachunki  rz ON  rz.id = r.z_id[1]
                     LEFT JOIN sl_sd          sdz ON sdz.id = r.z_id[2]
                     LEFT JOIN ks_kasa         ka ON  ka.id = r.z_id[3]
                     LEFT JOIN ks_kasa_poz     kp ON  kp.id = r.z_id[4]
                     LEFT JOIN sl_kasa         sk ON  sk.id = ka.id_sl_kasa
                     LEFT JOIN ks_bank         ba ON  ba.id = r.z_id[5]
                     LEFT JOIN ks_bank_poz     bp ON  bp.id = r.z_id[6]
                     LEFT JOIN sl_bank         sb ON  sb.id = ba.id_sl_bank
               		join_skonta
                     	where 9=9
                      order by sort  ) aw
            		 where  22=22
                  ";
			sortg=IsEmpty(sortg)?"1":sortg;
			sortf=IsEmpty(sortf)?"1":sortf;
			// Option 2 orders by account, calendar year and month, then document number. Otherwise
			// the order is the padded account, then the due date (today when it is missing), then
			// the padded document number.
			if (sortf=="2")
				sortuj="f_konto||lpad(coalesce(rf.rok_kal,zf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,zf.mc_kal,0)::text,6)||f_nr_dowodu as sort";
			else
				sortuj="lpad(f_konto,16,' ')||coalesce(rf.term_p,zf.term_p,current_date)::text||lpad(f_nr_dowodu,50,' ') as sort";
			if (sortg=="2")
			{
				// Grouping by counterparty puts the name expression, padded to 30 characters, in
				// front of the sort key, and a different TKumul table is allocated.
				sortuj=" rpad( "+nazkon+" ,30,'0' )||"+sortuj;
				TKumul = Tabl(106,46,0);
			}
			else
				TKumul = Tabl(46,16,0);
			s2=Replace(s2,"sortuj",sortuj);
			// s2 itself has no odsetki word, so this only affects text that came in through s1.
			s2=Replace(s2,"odsetki",s_ods);
			// With a discount condition, its join is inserted and its filter is added ahead of the
			// 9=9 anchor. Otherwise the placeholder is blanked.
			if (where_skonta!="")
			{
				s2=Replace(s2,"join_skonta",join_skonta);
				s2=Replace(s2,"9=9",where_skonta+" AND 9=9 ");
			}
			else
				s2=Replace(s2,"join_skonta"," ");
			dzien=IsEmpty(dzien)?DataNowS("yyyy-MM-dd"):dzien;
			if (IsEmpty(d0))
				d0=1;
			// A missing bound collapses onto the previous one and hides its column. With only d0=1
			// given, d1 becomes 0, so every BETWEEN range is empty and kw6 gets every overdue
			// amount.
			if (IsEmpty(d1))
			{
				ColumnHide("p",7);
				d1=ToInt(d0)-1;
			}
			if (IsEmpty(d2))
			{
				ColumnHide("p",8);
				d2=d1;
			}
			if (IsEmpty(d3))
			{
				ColumnHide("p",9);
				d3=d2;
			}
			if (IsEmpty(d4))
			{
				ColumnHide("p",10);
				d4=d3;
			}
			if (IsEmpty(d5))
			{
				ColumnHide("p",11);
				d5=d4;
			}
			if (IsEmpty(d0))
				d0=1;
			else if (d0>1)
				s2=Replace(s2,"22=22","dni_zw>=:d0");
			SqlSetCommand(s2);
			SqlAddParameter("d0",ToInt(d0));
			SqlAddParameter("d1",ToInt(d1));
			SqlAddParameter("d2",ToInt(d2));
			SqlAddParameter("d3",ToInt(d3));
			SqlAddParameter("d4",ToInt(d4));
			SqlAddParameter("d5",ToInt(d5));
			SqlAddParameter("d5",ToInt(d5));
			SqlAddParameter("p_dzien",ToString(dzien));
			RunAlgor("ROZSELECT",92);
			SqlOpenQuery(0);
		}
    }
}

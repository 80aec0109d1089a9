/*
 * Builds and opens the main query of a settlements report that lists items whose invoiced amount
 * is greater than the paid amount. A90 first loads company header data and the configured
 * counterparty-name expression. It then fills in defaults for the kpi and sort options and runs
 * algorithm step 90 of ROZSELECT or ROZSELECTKONTR. After that it wraps s1 in a larger SQL
 * template, fills in the placeholders for the sort key and the discount, interest and compensation
 * filters, and opens the query after step 92.
 */
using QualaTro.Algor;
using System.Drawing.Imaging;
using System.Linq;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.F1.RozFinan
{
	public partial class ROZFAKTURYTP:ReportBase
	{
		public void A90()
		{
	    sortg=sortg2.ToString();
	    sortf=sortf2.ToString();
			d=Data();

			//gdzie firma domyślna
      SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text||', dn. '::text||to_char(:d::timestamp,'dd.mm.yyyy r.'::text) FROM iksys.v_firma ");
			// The date d is bound as a parameter and only formats the place-and-date text in the
			// last selected column.
			SqlAddParameter("d", d);
			SqlOpenQuery();
			TFirma=ReadSelect(0);
  
		  SqlSetCommand(" select nazwa_kontr_roz from firma limit 1 ");
			SqlOpenQuery();
			NAZKON=ReadSelect(0);
			// The first value read is later pasted into the SQL as text, not bound, so the
			// database evaluates it as a column expression for each row.
			nazkon=NAZKON[0];
			
			join_zapl="N";
			kpi = IsEmpty(kpi)     ? "" : kpi;
			sortg = IsEmpty(sortg) ? "1": sortg;
			sortf = IsEmpty(sortf) ? "1": sortf;
			// The counterparty variant of step 90 runs only when kpi is "I" and grouping by
			// counterparty is requested; every other combination uses ROZSELECT.
			if (kpi=="I" && sortg=="2") {
				RunAlgor("ROZSELECTKONTR",90);
			} else {
				RunAlgor("ROZSELECT",90);
			};
		
      // f_id[3] picks the source row: a positive id joins ks_rozrachunki, and a negative one joins
      // ks_faz through -id. The coalesce calls merge the two sources. Amounts come from the PLN
      // columns when the currency is missing or PLN, and from the foreign-currency columns
      // otherwise.
      s2=@"
                     select coalesce(r_nal_zob,'A'),
                            coalesce(rf.rok_kal,zf.rok_kal),
                            coalesce(rf.mc_kal,zf.mc_kal),
                            sdf.sd,
                            akw.nr_akwiz,
                            w_par as f_nr_dowodu,
                            lower(coalesce(rf.opis,zf.opis,'')),
                            /*coalesce(rf.term_p,zf.term_p,rf.d_dowodu,current_date) as term_p,*/
                            coalesce(rf.term_p,zf.term_p) as term_p,
                            case when coalesce(w.symbw,'PLN')='PLN' then f_fakt else f_faktw end,
                            case when coalesce(w.symbw,'PLN')='PLN' then f_zapl else f_zaplw end,
                            rpad(f_konto,16,' '),
                            rpad(coalesce(  "+nazkon +@" ,''),40,'') as naz_kon,
                            zle.nr_zlece,
                            sortuj,
                            rpad(coalesce(kon.nip,per.nip,''),15,' ') as kp_nip,
            			  coalesce(w.symbw,'PLN'),
                            coalesce('P='||pr_pr.rok_kal||'/'||pr_re.rejestr||'/'||lpad(pr_pr.nr_projekt::text,4,'0')||'.'||pr_pr.nr_projekt2,'') as nr_projekt,
                            coalesce('Z='||pr_pr.nr_zlec_obcy,'') as zamowienie,
                            coalesce('Z='||pr_pr.nr_zlec_obcy||' '||pr_pr.data_zlecenie_obca::text,'') as zamowienie_data
                     from ( "+s1+ @" ) r
                     LEFT JOIN ks_rozrachunki  rf ON  rf.id =  r.f_id[3]
                     LEFT JOIN ks_faz          zf ON  zf.id = -r.f_id[3]
                     LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3]
                     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                     LEFT JOIN sl_sd          sdf ON sdf.id = f_id[5]
                     LEFT JOIN sl_akwiz       akw ON akw.id = f_id[6]
                     LEFT JOIN sl_zlece       zle ON zle.id = f_id[7]
                     LEFT JOIN ks_waluta      w ON w.id = f_id[8]
                     left join mg_sprzedaz               mg_sp on mg_sp.id=rf.id_mg_sprzedaz
                     left join produkcja.projekt         pr_pr on pr_pr.id=mg_sp.id_projekt
                     left join produkcja.projekt_rejestr pr_re on pr_re.id=pr_pr.id_projekt_rejestr
                     join_skonta
                     join_sodset
                     join_skompen
                     where (f_fakt<>0.0 or f_zapl<>0.0)
                            and f_fakt>f_zapl and f_fakt>0
                            and 9=9
                     order by sort
                  ";
			//==s2 za"order by sort"
			sortuj =  sortf=="2"? "r_nal_zob||lpad(coalesce(rf.rok_kal,zf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,zf.mc_kal,0)::text,6)||rpad(f_konto,16,' '::text)||f_nr_dowodu as sort" 
                          : "r_nal_zob||coalesce(w.symbw,'PLN')||coalesce(rf.term_p,zf.term_p,rf.d_dowodu,current_date)::text||rpad(f_konto,16,' '::text)||f_nr_dowodu as sort" ;
    	// Every part of the key is padded to a fixed width, so text ordering compares one field at
    	// a time. For example, lpad of month 3 gives "     3", which sorts before "    11" because
    	// a space sorts before "1". With sortg "2", the counterparty name and NIP come first.
    	if (sortg=="2")
			{
    		sortuj = " rpad( "+nazkon+" ,40,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + sortuj; 
				//--zlokalizowane przy zawartosci akumulatora
				TKumul=Tabl(66,56,55,0);
			} else {	
			  //--zlokalizowane przy zawartosci akumulatora
				TKumul=Tabl(14,4,1,0);
			};
			// The placeholder words are replaced inside the whole string, so the replacements also
			// reach the text that came from s1.
			s2=Replace(s2, "sortuj", sortuj);
			
			s2=Replace(s2, "odsetki", s_ods);
	
			//==wstawienie skonta
			if (where_skonta!="") {
				s2=Replace(s2, "join_skonta", join_skonta);
				// Each filter goes in front of the "9=9" marker and adds the marker again, so
				// later filters can be inserted the same way.
				s2=Replace(s2, "9=9", where_skonta+" AND 9=9 ");
			} else {
				s2=Replace(s2, "join_skonta", " ");
			};

			//==odsetki
			if (where_sodset!="" && where_sodsetw!="") { 
				// When both interest filters are set, the join is added once and both conditions
				// are inserted.
				s2=Replace(s2, "join_sodset", join_sodset);
				s2=Replace(s2, "9=9", where_sodset+" AND 9=9 ");
				s2=Replace(s2, "9=9", where_sodsetw+" AND 9=9 ");
			} else if (where_sodsetw!="") {
				s2=Replace(s2, "join_sodset", join_sodset);
				s2=Replace(s2, "9=9", where_sodsetw+" AND 9=9 ");
			} else if (where_sodset!="") {
				s2=Replace(s2, "join_sodset", join_sodset);
				s2=Replace(s2, "9=9", where_sodset+" AND 9=9 ");
			} else {
				s2=Replace(s2, "join_sodset", " ");
			};

			if (where_skompen!="") {
				s2=Replace(s2, "join_skompen", join_skompen);
				s2=Replace(s2, "9=9", where_skompen+" AND 9=9 ");
			} else {
				s2=Replace(s2, "join_skompen", " ");
			};

			SqlSetCommand(s2);	
			// This step runs after the command text is final and before the query is opened.
			RunAlgor("ROZSELECT", 92);
			SqlOpenQuery();
			
		}
	}
}

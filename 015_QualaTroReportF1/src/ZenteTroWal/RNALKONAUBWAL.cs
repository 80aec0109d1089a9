/*
 * Builds and opens the currency-grouped settlement report query. It first reads the company header
 * row and a name expression from firma, then runs the ROZSELECT algorithm step 90 (or
 * ROZSELECTKONTR) with grouping flags set. It then fills the placeholder tokens in the s2 SQL
 * template (sort key, interest column, optional joins and chained WHERE conditions) from fields
 * and user sort options. Finally it sets the command, binds the optional currency parameter, runs
 * step 92 and opens the query.
 */
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

using QualaTro.Algor;

namespace QualaTro.Report.F1.ZenteTroWal
{
	public partial class RNALKONAUBWAL : ReportBase
	{
		//////////////////////////////////////////////////////////////////////////////////
		public void A90()
		{
		d = Data();
		// The :d parameter is bound after the command text is set, and the last column comes back
		// as one preformatted place-and-date string.
		SqlSetCommand ( "SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text||', dn. '::text||to_char(:d::timestamp,'dd.mm.yyyy r.'::text) FROM iksys.v_firma " );
		SqlAddParameter ( "d", d );
		SqlOpenQuery (0);
		TFirma = ReadSelect (0 );
		// Only the first row is read. The value is spliced as raw SQL into the select list and the
		// sort key, so it must be a valid column expression.
		SqlSetCommand ( " select nazwa_kontr_roz from firma limit 1 " );
		SqlOpenQuery (0);
		NAZKON=ReadSelect (0);
		nazkon=NAZKON[0];
		// group_wal is "T" only for the step 90 call below and is reset to "N" right after it.
		join_zapl="T";
		group_wal="T";
		// sortg is checked here before it is defaulted further down, so an empty sortg takes the
		// ROZSELECT branch, the same as "1".
		if ((kpi == "I") && (ToString(sortg)=="2"))
		RunAlgor ("ROZSELECTKONTR",90);  
		else
		RunAlgor ("ROZSELECT",90);
		group_wal="N";
		s2 = @"
                     select f_konto,
                            w_par as f_nr_dowodu,
                            coalesce(rf.rok_kal,zf.rok_kal),
                            coalesce(rf.mc_kal,zf.mc_kal),
                            coalesce(rf.d_dowodu,zf.d_dowodu),
                            coalesce(rf.term_p,zf.term_p),
                            case when pr_pr.id is null then   coalesce(rf.opis,zf.opis)
                                 else  coalesce('P='||pr_pr.rok_kal||'/'||pr_re.rejestr||'/'||lpad(pr_pr.nr_projekt::text,4,'0')||'.'||pr_pr.nr_projekt2,'')
                                       || coalesce(' Z='||pr_pr.nr_zlec_obcy,'')
                            end ,
                            sdf.sd,
                            rf.ndowo,
                            coalesce(rz.d_dowodu,zf.d_dowodu),
                            case
                              when rz.id_ks_kasa_poz is not null then sk.kods
                              when rz.id_ks_bank_poz is not null then sb.kods
                              else ''
                            end as kasa_bank,
                            case
                              when rz.id_ks_kasa is not null then ka.nr_rap
                              when rz.id_ks_bank is not null then ba.nr_rap
                              else 0
                            end as nr_rap,
                            sdz.sd,
                            rz.ndowo,
                            rz.rok_kal,
                            rz.mc_kal,
                            coalesce(pr_pr.rok_kal||'/'||pr_re.rejestr||'/'||lpad(pr_pr.nr_projekt::text,4,'0')||'.'||pr_pr.nr_projekt2,''),
                            coalesce(pr_pr.nr_zlec_obcy,''),
                            "+nazkon+@" as naz_kon,
                            f_fakt,
                            z_kwot,
                            sortuj,
                            odsetki,
                            rpad(coalesce(kon.nip,per.nip,''),15,' ') as kp_nip,
                            f_id[3]::text,fakt_idy  ,
                            f_id[2],
                            f_faktw,
                            z_kwotw,
            			  coalesce(rf.data_kurs,zf.data_kurs),
              			  coalesce(rf.nr_tabeli,zf.nr_tabeli),
            	 		  coalesce(rf.kurs,zf.kurs),
                             wal.symbw as symbw,
            			  rz.data_kurs,
              			  rz.nr_tabeli,
            	 		  rz.kurs
                     from ( " + s1 + @" ) r
                     LEFT JOIN ks_rozrachunki  rf ON  rf.id =r.f_id[3]
                     LEFT JOIN ks_faz          zf ON  zf.id = -r.f_id[3]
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
                     JOIN ks_waluta           wal ON  wal.id=f_id[8]
                     left join mg_sprzedaz               mg_sp on mg_sp.id=rf.id_mg_sprzedaz
                     left join produkcja.projekt         pr_pr on pr_pr.id=mg_sp.id_projekt
                     left join produkcja.projekt_rejestr pr_re on pr_re.id=pr_pr.id_projekt_rejestr
                     join_skonta
                     join_sodset
                     join_skompen
                     where 9=9
                     order by sort
                  ";
		
	// An empty sort choice defaults to "1", so only an explicit "2" selects the alternative
	// ordering below.
	sortg = IsEmpty (sortg) ? "1" : sortg;
	sortf = IsEmpty (sortf) ? "1" : sortf;
		
	// With "2" the rows sort by account, currency, year and month. lpad pads with spaces, so month
	// 5 becomes five spaces then "5" and sorts before 12. Otherwise they sort by the due date,
	// with current_date standing in for a missing one.
	if (ToString(sortf) == "2")                                          // kontrahent + nr velsavik
		sortuj = "f_konto||wal.symbw||lpad(coalesce(rf.rok_kal,zf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,zf.mc_kal,0)::text,6)||f_nr_dowodu as sort";
	else                                                           // inaczej: kontrahent + termin nr velsavik jak w izi
		sortuj = "f_konto||wal.symbw||coalesce(rf.term_p,zf.term_p,current_date)::text||f_nr_dowodu as sort";

	// Grouping "2" puts the contractor name (padded with '0' to 40 characters) and the NIP (padded
	// to 15) ahead of the key, and picks a different TKumul table.
	if (ToString(sortg) == "2")
	{
		sortuj = " rpad( "+nazkon+" ,40,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||"+sortuj;
		TKumul = Tabl(134,074,058,000 );
	} else
		TKumul = Tabl(079,019,000);
	// Each token appears once in s2. Every WHERE condition replaces "9=9" with itself plus " AND
	// 9=9 ", which keeps the marker so later conditions chain. For example, A and then B give
	// "where A AND B AND 9=9".
	s2 = Replace (s2,"sortuj",sortuj);
	s2 = Replace (s2,"odsetki",s_ods);
	if (where_skonta != "")
	{
		s2 = Replace (s2,"join_skonta",join_skonta);
		s2 = Replace (s2,"9=9",where_skonta + " AND 9=9 ");
	} else
		s2 = Replace (s2,"join_skonta"," ");
	// When both interest conditions are set, both are ANDed. Tokens that are not used become a
	// blank.
	if ((where_sodset != "") && (where_sodsetw != ""))
	{
		s2 = Replace (s2,"join_sodset",join_sodset);
		s2 = Replace (s2,"9=9",where_sodset+" AND 9=9 ");
		s2 = Replace (s2,"9=9",where_sodsetw+" AND 9=9 ");
	}
	else
		if ( where_sodsetw != "")
		{
			s2 = Replace (s2,"join_sodset",join_sodset);
			s2 = Replace (s2,"9=9",where_sodsetw+" AND 9=9 ");
		}
		else
			if ( where_sodset != "")
			{
				s2 = Replace (s2,"join_sodset",join_sodset);
				s2 = Replace (s2,"9=9",where_sodset+" AND 9=9 ");
			} else
			{
				s2 = Replace (s2,"join_sodset"," ");
				// b_odset is cleared only when neither interest condition is set.
				b_odset = false;
			}
		
		  
	if (where_skompen != "")
	{
		s2 = Replace (s2,"join_skompen",join_skompen);
		s2 = Replace (s2,"9=9",where_skompen+" AND 9=9 ");
	} else
		s2 = Replace (s2,"join_skompen"," ");

	// The "31=31" and "32=32" markers are not in s2's literal text, so these conditions take
	// effect only if the spliced-in texts carry them.
	WarSelekt1=SubWarSelekt(WarSelekt,"konto,nr_dowodu");
	if (!IsEmpty(WarSelekt1)) 
		s2 = Replace (s2,"31=31",WarSelekt1+" AND 31=31 ");

	WarSelekt2=SubWarSelekt(WarSelekt,"nip");
	if (!IsEmpty(WarSelekt2)) 
		s2 = Replace (s2,"32=32",WarSelekt2+" AND 32=32 ");

	// The currency filter is bound as a parameter, not concatenated.
	if (!IsEmpty(symbw) )
		s2 = Replace (s2,"9=9"," wal.symbw=:symbw AND 9=9 ");

	SqlSetCommand ( s2 );

	// The parameter is added after SqlSetCommand, matching the order used for the company query.
	if (!IsEmpty(symbw) )
		SqlAddParameter(":symbw",symbw);

	// Step 92 runs after the command is set and before the query is opened.
	RunAlgor ("ROZSELECT",92);
	SqlOpenQuery (0);
		}
	}
}

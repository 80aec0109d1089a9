/*
 * Builds and opens the monthly hours query over v_bparch for the range rokKala/mcKala to
 * rokKalb/mcKalb. Schedule minutes from ka_harmbza and absence minutes from ka_kurch are turned
 * into hours. kumulacja picks the sort1 expression, which replaces the _srt placeholder, and the
 * size of TKumul. The text is assembled as select, WHERE and ORDER BY before parameters are bound.
 */
using System.Linq;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
// ReSharper disable CheckNamespace

namespace QualaTro.Report.H1.HrCzaspracy
{
    public partial class STATPRZEPGODZ : ReportBase
    {

        #region kz.A90
        public void A90()
        {
            d = dzien;
            // Minutes become hours rounded to 2 places. m_prznad 10080 with m_praca 9600 gives
            // nadliczbowe (10080-9600)/60.0 = 8.00. ku_b sums minutes per kuide code, grouped by
            // contract and by the year and month of d_od.
            s1 = @"
              select
            	_srt,
            	a.rok||lpad(a.mc::text,2,'0')||lpad(coalesce(kategoria,''),4,' ')||lpad(coalesce(oddz,''),10,' ')||nazwisko as sort2,
            	a.rok,
            	a.mc,
            	a.imie,
            	a.nazwisko,
            	a.nazwisko||' '||imie as imnaz,
            	kategoria,
            	nr_listy,
            	coalesce(a.oddz,''),
            	coalesce(nazoddz,'') as nazoddz,
            	nrprac,
            	coalesce(round(h.m_nom/60.0,2),0) as nowminalne,
            	coalesce(round(h.m_praca/60.0,2),0) as robocze,
            	coalesce(round(((m_prznad-h.m_praca)/60.0),2),0) as nadliczbowe,
            	a.rok||lpad(a.mc::text,2,'0') as prrmm,
            	coalesce(round(((h.m_pracau-h.m_praca)/60.0),2),0) as urlop,
            	coalesce(ku.godz_f,0),
            	coalesce(ku.godz_z,0),
                 coalesce(ku_b.godz_b,0) as bezplatny,
                 coalesce(ku_b.godz_o,0) as okolicznosciowy,
                 coalesce(ku_b.godz_d,0) as opieka_dziecko,
                 coalesce(ku_b.godz_r,0) as opieka_rodzina
            	from v_bparch a
            	left join ka_harmbza h on a.id_ka_umowy=h.id_ka_umowy and a.rok=h.rok and a.mc=h.mc
            	left join (
            				select id_ka_umowy,
            			 		  extract('year' from d_od) as rok,
            					  extract('month' from d_od) as mc,
            			 	 	  round(sum(minr_f)/60.0,2)  as godz_f,
            				 	  round(sum(minr_z)/60.0,2)  as godz_z
            					from ka_kurch  ku
            					left join ka_kcslow kc on kc.kuide=ku.kuide
            					where kutyp~'C|Z|S'
            					group by id_ka_umowy,extract('year' from d_od),extract('month' from d_od)
            			) ku on a.id_ka_umowy=ku.id_ka_umowy and a.rok=ku.rok and ku.mc=a.mc
                  left join ( select id_ka_umowy,
            			 		  extract('year' from d_od) as rok,
            					  extract('month' from d_od) as mc,
                            round(sum(case when ku.kuide='202' then minr_f else 0 end)/60.0,2) as godz_b,
                            round(sum(case when ku.kuide='108' then minr_f else 0 end)/60.0,2) as godz_o,
                            round(sum(case when ku.kuide='106' then minr_f else 0 end)/60.0,2) as godz_d,
                            round(sum(case when ku.kuide~'307|308' then minr_z else 0 end)/60.0,2) as godz_r
                    		from ka_kurch  ku
                 	  	left join ka_kcslow kc on kc.kuide=ku.kuide
            	       	where ku.kuide~'106|108|202|307|308'
            			group by id_ka_umowy,extract('year' from d_od),extract('month' from d_od)
            		) ku_b on a.id_ka_umowy=ku_b.id_ka_umowy and a.rok=ku_b.rok and ku_b.mc=a.mc
            	";

            // Row comparison works across years. The range (2023,11) to (2024,2) includes
            // (2024,1).
            s2 = $@"	WHERE (a.rok,a.mc)>=(:r,:m) and (a.rok,a.mc)<=(:r2,:m2) and isangaz ";

            // s3 is reassigned in both branches below. It orders by sort1, the alias that the _srt
            // replacement creates.
            s3 = " order by sort1 ";


            if (WarSelekt != "")
            {
                s2 = Replace(s2, "WHERE", ("WHERE " + WarSelekt) + " AND ");
            }

            // An empty kumulacja becomes "A", so every value except "D" takes the else branch.
            kumulacja = IsEmpty(kumulacja) ? "A" : kumulacja;

            if (kumulacja == "D")
            {
                // "D" sorts by year, month, oddz padded to 10, then surname. March 2024 starts the
                // key with "202403".
                _sort = " a.rok||lpad(a.mc::text,2,'0')||lpad(coalesce(oddz,''),10,' ')||nazwisko as sort1 ";
                s3 = " order by sort1 ";
                TKumul = Tabl(16, 6, 0);
            }
            else
            {
                // Otherwise the key is year, month, kategoria padded to 4, nr_listy padded to 10,
                // then surname.
                _sort = " a.rok||lpad(a.mc::text,2,'0')||lpad(coalesce(kategoria,''),4,' ')||lpad(nr_listy,10,' ')||nazwisko as sort1 ";
                s3 = " order by sort1 ";
                TKumul = Tabl(10, 6, 0);
            }

            // The replacement ends in "as sort1", which names the first column that s3 orders by.
            s1 = Replace(s1, "_srt", _sort);

            // s2 and s3 start with whitespace, so the concatenated pieces stay separated.
            h1 = s1 + s2 + s3;

            SqlSetCommand(h1);
            // The names r, m, r2 and m2 match the placeholders in s2.
            SqlAddParameter("r", rokKala);
            SqlAddParameter("m", mcKala);
            SqlAddParameter("r2", rokKalb);
            SqlAddParameter("m2", mcKalb);

            SqlOpenQuery();
        }
        #endregion

    }
}

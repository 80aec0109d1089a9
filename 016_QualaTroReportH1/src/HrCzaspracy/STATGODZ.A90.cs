/*
 * Builds and opens the query for a per-employee monthly hours report. It first reads up to four
 * component codes from the RAPSTAGODZ dictionary entry and splices them into the main select as
 * hour columns converted from minutes. It then picks a sort key by the cumulation mode, adds an
 * optional selection condition and a year-month range, and opens the query. The absence query text
 * is only stored here.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrCzaspracy
{
	public partial class STATGODZ : ReportBase
	{

		public void A90()
		{
			d=dzien;
			nieobecnosc=@"
            			select
            				 k.kuide||' - '||kuop2,
            				 sum(round((coalesce(minr_f,0)+coalesce(minr_z,0))/60.0,2))
            			from ka_kurch k
            			left join ka_kcslow ks on ks.kuide=k.kuide
            			where id_ka_umowy=:_idum and extract(year from d_od)=:_rok and extract(month from d_od)=:_mc and k.rodzaj_nieob<>'W' and kutyp<>'E'
            			group by  k.kuide,kuop2  order by k.kuide
            		";

			// The max(case) pivot folds the dictionary rows with parameter 1 to 4 into one row of
			// four columns, and a column stays null when its parameter row is missing.
			skl=@"
            	select max(case when parametr='1' then p.kods end) as nadliczbowe,
            	       max(case when parametr='2' then p.kods end) as dop50,
                 	  max(case when parametr='3' then p.kods end) as dop100,
                   	  max(case when parametr='4' then p.kods end) as nocne
            	from ka_slownik s
            	left join ka_slownik_poz p on s.id=p.id_ka_slownik
            	where s.kods='RAPSTAGODZ'
            		";
			// SKL indexes 0 to 3 follow the pivot order: overtime, 50 percent, 100 percent and
			// night.
			SqlSetCommand(skl);  SqlOpenQuery();SKL=(object[])ReadSelect();

			// The placeholder words are replaced below, and each replacement ends with a comma so
			// the column list stays valid before a.id_ka_umowy.
			s1=@"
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
            	a.rok||lpad(a.mc::text,2,'0') as prrmm,
            	NADLICZBOWE
            	DOPLATA50
            	DOPLATA100
            	NOCNE
            	a.id_ka_umowy
              from v_bparch a
              left join ka_harmbza h on a.id_ka_umowy=h.id_ka_umowy
              and a.rok=h.rok and a.mc=h.mc
            	";
			// Comparing (rok,mc) pairs lets a range such as (Y,11) to (Y+1,2) cross a year end.
			s2=" WHERE (a.rok,a.mc)>=(:r,:m) and (a.rok,a.mc)<=(:r2,:m2) and isangaz ";
			s3=" ORDER BY sort1 ";
			// The code is used as a minute expression and rounded to hours, so 90 minutes gives
			// 1.5. With no code, a constant 0 keeps the column.
			if (!IsEmpty(SKL[0]))
				s1=Replace(s1,"NADLICZBOWE","coalesce(round((("+SKL[0]+")/60.0),2),0) as nad,");
			else
				s1=Replace(s1,"NADLICZBOWE","0 as nad,");
			if (!IsEmpty(SKL[1]))
				s1=Replace(s1,"DOPLATA50","coalesce(round((("+SKL[1]+")/60.0),2),0) as dop50,");
			else
				s1=Replace(s1,"DOPLATA50","0 as dop50,");
			if (!IsEmpty(SKL[2]))
				s1=Replace(s1,"DOPLATA100","coalesce(round((("+SKL[2]+")/60.0),2),0) as dop100,");
			else
				s1=Replace(s1,"DOPLATA100","0 as dop100,");
			if (!IsEmpty(SKL[3]))
				s1=Replace(s1,"NOCNE","coalesce(round((("+SKL[3]+")/60.0),2),0) as nocne,");
			else
				s1=Replace(s1,"NOCNE","0 as nocne,");
			if (WarSelekt!="")
				s2=Replace(s2,"WHERE","WHERE "+WarSelekt+" AND ");
			// An empty mode defaults to A, so only D selects the department ordering.
			kumulacja= IsEmpty(kumulacja) ? "A" : kumulacja;
			if (kumulacja=="D")
			{
				_sort=" a.rok||lpad(a.mc::text,2,'0')||lpad(coalesce(oddz,''),10,' ')||nazwisko as sort1 ";
				s3=" order by sort1 ";
				TKumul=Tabl(16,6,0);
			}
			else
			{
				_sort=" a.rok||lpad(a.mc::text,2,'0')||lpad(coalesce(kategoria,''),4,' ')||lpad(nr_listy,10,' ')||nazwisko as sort1 ";
				s3=" order by sort1 ";
				TKumul=Tabl(10,6,0);
			}
			// ORDER BY sort1 depends on this alias.
			s1=Replace(s1,"_srt",_sort);
			h1=s1+s2+s3;

			SqlSetCommand(h1);
			SqlAddParameter("r",rokKala);
			SqlAddParameter("m",mcKala);
			SqlAddParameter("r2",rokKalb);
			SqlAddParameter("m2",mcKalb);
			SqlOpenQuery();

		}
	}
}

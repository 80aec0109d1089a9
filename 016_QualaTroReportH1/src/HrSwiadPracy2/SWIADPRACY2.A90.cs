/*
 * Loads the company record and the certificate settings row, and builds the output RTF path from
 * the company's regon. When a start or end date is given, it also fetches SCHEMAT from
 * kadry.swiadectwo for that range. It then prepares the main per-employee query, splicing in any
 * user filter, binds the year date and the date range, and opens the query for the later report
 * steps.
 */
#pragma warning disable 1591

namespace QualaTro.Report.H1.HrSwiadPracy2
{
    public partial class SWIADPRACY2 : QualaTro.Algor.ReportBase
    {
        public void A90()
        {
			// Type= H1 SWIADPRACY2
			this.SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,miejsce,adres,numer,naznip,miejsc,regon,idfirm FROM iksys.v_firma1 ");
			this.SqlOpenQuery();
			TFirma = (object[])this.ReadSelect();
			// Null name parts become empty strings, so later concatenation never yields null.
			TFirma[1] = Coalesce(TFirma[1], "");
			TFirma[2] = Coalesce(TFirma[2], "");
			this.SqlSetCommand(" SELECT urlop_d_g_sw,nip_pesel_sw,okresy_stan_sw,info_ekw_sw FROM firma ");
			this.SqlOpenQuery();
			Firma = (object[])this.ReadSelect();
			sciez = GetPath();
			// TFirma[8] is the regon column of the first query.
			sciezka = sciez + "SWIADPRACY" + TFirma[8] + ".RTF";
		
			// With neither date set, SCHEMAT is a one-entry table holding an empty string and
			// kadry.swiadectwo is not called.
			if (IsEmpty(dstart) && IsEmpty(dend)) SCHEMAT = this.Tabl(new object[] { "" });
			else
			{
				if (IsEmpty(dstart)) dstart1 = "1901-01-01";
				else dstart1 = dstart;
		
				// A missing end date becomes the last day of year rokKala; only dend1 is filled,
				// and dend stays empty until below.
				if (IsEmpty(dend)) dend1 = rokKala + "-12-31";
				else dend1 = dend;
				this.SqlSetCommand(" SELECT kadry.swiadectwo(:_start ::date, :_end :: date) ");
				this.SqlAddParameter("_start", dstart1);
				this.SqlAddParameter("_end", dend1);
				this.SqlOpenQuery();
				SCHEMAT = (object[])this.ReadSelect();
			}
			// For each employee the query collects a comma-joined list of contract ids that start
			// on or after _start and end by _end (open-ended contracts count as ending
			// 2099-12-31). The list also holds the highest-id contract started on or before
			// _start, or is '0' when none match. Further columns give the latest contract end date
			// and the id of the most recently started contract from that same set.
			s1 = @"
            	SELECT
            		per.id,
            		per.nr_prac,
            		per.nazwisko as nazwisko,
            		per.imie as imie,
            		to_char(per.d_urodzenia,'DD.mm.YYYY') as d_ur,
            		adres[2]||'  '||adres[3]||', '||case when adres[3]=adres[4] then '' else adres[4]||
            		(case when trim(adres[5])='' then '' else ',' end)
            		end||' '||adres[5]||' '||adres[6]||case when trim(adres[7])='' then '' else '/'||adres[7] end,
            		coalesce(per.imieo,'') as imie_o,
            		coalesce(per.imiem,'') as imie_m,
            		coalesce(per.nip,'') as nip,
            		coalesce(pesel,'') as pesel,
            		(select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='SWIADPRACY')::varchar,(per.nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
            		(select nazwa_sadp||' '||coalesce(adres_sadp,'') from ka_skl_kadrowe skl order by d_od desc limit 1) as sad,
            		(
                       select coalesce(comma_concat(um.id::text),'0')
            		 from
                          (
            		      select id
              		      from ka_umowy um
            			 where um.id_ka_perso=per.id and d_start >= :_start
            				  and coalesce(d_end,'2099-12-31'::date)<= :_end
              		      union
            		      (select id from ka_umowy
            			  where id_ka_perso=per.id and d_start <=:_start
            			  order by id desc,d_start desc
                            limit 1
                            )
                           ) um
            		 ),
            		(select to_char(max(d_end),'dd.MM.yyyy') from ka_umowy where id_ka_perso=per.id),
            		rpad(nazwisko,60)||lpad(imie,60) as sort,
            		coalesce((
                       select coalesce(um.id::text,'0')
            		 from
                          (
            		      select id,d_start
              		      from ka_umowy um
            			 where um.id_ka_perso=per.id and d_start >= :_start
            				  and coalesce(d_end,'2099-12-31'::date)<= :_end
              		      union
            		      (select id,d_start from ka_umowy
            			  where id_ka_perso=per.id and d_start <=:_start
            			  order by id desc,d_start desc
                            limit 1
                            )
                           ) um  order by d_start desc limit 1
            		 ),'0')
            	FROM ka_perso per
            	LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,coalesce(kod_pocztowy,''),coalesce(poczta,''),coalesce(miejscowosc,''),
            				coalesce(ulica,''),coalesce(nr_domu,''),coalesce(nr_lokalu,'')]) as adres
            			  FROM ka_adresy
            			  WHERE coalesce(rodzaj,'2')='2'
            			  GROUP BY id_ka_perso ) ad ON ad.id_ka_perso = per.id
            	where per.prac is not null
            	ORDER BY sort
            		";
		
			// WarSelekt is joined with AND in front of the conditions after each "where" that
			// Replace matches, as raw SQL text.
			if (WarSelekt != "")
				s1 = Replace(s1, "where", "where " + WarSelekt + " AND ");
		
			// These defaults are wider than dstart1 and dend1 and are set after SCHEMAT is
			// fetched, so they feed only :_start and :_end below and stay in dstart and dend
			// afterwards.
			if (IsEmpty(dstart))
				dstart = "1901-01-01";
			
			if (IsEmpty(dend))
				dend = "2199-12-31";
		
			this.SqlSetCommand(s1);
			// :datap supplies the year passed to kadry.sygnatura.
			this.SqlAddParameterT<System.DateTime>("datap", datap);
			this.SqlAddParameterT<System.DateTime>("_start", dstart);
			this.SqlAddParameterT<System.DateTime>("_end", dend);
			this.SqlOpenQuery();
        }
    }
}

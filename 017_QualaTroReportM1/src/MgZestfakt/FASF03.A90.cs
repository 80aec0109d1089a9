/*
 * Builds the data for a report that compares invoice gross values with ledger postings for one
 * accounting month. A90 first reads the company header row into TFirma. It then assembles one SQL
 * text from purchase-register invoices (typ 'Z') and sales documents (typ 'S'), each full-joined
 * to posting totals matched on id_sl_sd and ndowo. Optional filters, a mismatch-only switch and
 * account patterns are spliced into the text by string replacement. Year, month and ledger are
 * then bound as parameters and the query is opened.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
{
	public partial class FASF03 : ReportBase
	{
		/// <summary>
		/// Runs both queries in a fixed order: every text substitution on s1 must finish before
		/// SqlSetCommand, and the parameters are added only after their command is set. Reads
		/// zakres, WarSelekt, the four account patterns, rokKala, mcKala and ksiegia, and writes
		/// defaults back into zakres and the patterns.
		/// </summary>
		public void A90()
		{
			// Company name, address, tax number and related header fields for the report header;
			// this query takes no parameters.
			SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
			SqlOpenQuery(0);
			// The value read from query 0 is kept as an object array in TFirma before query 0 is
			// reused for the report below.
			TFirma = (object[])ReadSelect(0);
			// Posting totals per document: kw_wn adds operation 1 amounts and subtracts 3, and
			// kw_ma adds 2 and subtracts 4. Only accounts matched at the start by zwz_* for
			// purchases or swz_* for sales are counted. Purchase brutto sums k_netto plus k_vat,
			// while sales brutto is rebuilt from item prices, using ilosc_przel when a converted
			// unit exists. Example: a 'B' sale line with cena2 123.00 and st_vat_n 23 gives cena2n
			// 123 − 123·23/123 = 100.0000. Invoice numbers are left-padded to six digits, so text
			// ordering follows numeric order for numbers of up to six digits.
			s1 = @"
            select typ, rejestr, nazwa_rej, rodzaj, nr_faktury, d_dowodu, x_sd, x_ndowo, d_sd, d_ndowo,
            		coalesce(brutto,0) as brutto,
            		coalesce(kw_wn,0) as kw_wn,
            		coalesce(kw_ma,0) as kw_ma
            from (
                  select 'Z'::text as typ,rpad(rejestr,4,' ') as rejestr,nazwa as nazwa_rej,korekta as rodzaj, lpad(lp_fak::text,6,'0') as nr_faktury,d_wplywu as d_dowodu,
                         faz.id_sl_sd,sd.sd as x_sd,faz.ndowo as x_ndowo,d.sd as d_sd,d.ndowo as d_ndowo,
                         sum(coalesce(poz.k_netto,0.0)+coalesce(poz.k_vat,0.0)) as brutto,
                         max(coalesce(kw_wn,0.0)) as kw_wn,
                         max(coalesce(kw_ma,0.0)) as kw_ma
                  from ks_faz_poz      poz
                  left join ks_faz     faz on faz.id=poz.id_ks_faz
                  JOIN ks_rejestry rej ON faz.id_ks_rejestry = rej.id
                  JOIN sl_sd sd ON faz.id_sl_sd = sd.id
                  FULL JOIN (
                               select  id_sl_sd,sd.sd,ndowo,
                                       sum ( case when opera = 1 then kwota when opera=3 then -kwota else 0 end ) as kw_wn,
                                       sum ( case when opera = 2 then kwota when opera=4 then -kwota else 0 end ) as kw_ma
                               from ks_dekret    d
                               LEFT JOIN sl_sd  sd ON sd.id = d.id_sl_sd
                               where (rok_kal,mc_kal,d.ksiegi)=(:a_rok,:a_mc,:ksiegia ) and
                                    ( ( konto~('^(:zwz_wn)') and opera in (1,3) ) or ( konto~('^(:zwz_ma)') and opera in (2,4) ) )
                               group by id_sl_sd,sd.sd,ndowo
                             ) d
                             on  (d.id_sl_sd,d.ndowo)=(faz.id_sl_sd,faz.ndowo)
                  where (rok_kal,mc_kal,faz.ksiegi)=(:a_rok,:a_mc,:ksiegia )
                  GROUP BY rejestr,nazwa,korekta,lp_fak,d_wplywu,faz.id_sl_sd,sd.sd,faz.ndowo,d.sd,d.ndowo
                ) x
              WHERE 1=1
            union
            select typ, rejestr, nazwa_rej, rodzaj, nr_faktury, d_dowodu, x_sd, x_ndowo, d_sd, d_ndowo,
            		coalesce(brutto,0) as brutto,
            		coalesce(kw_wn,0) as kw_wn,
            		coalesce(kw_ma,0) as kw_ma
            from (
                  select 'Z'::text as typ,rpad(rejestr,4,' ') as rejestr,nazwa as nazwa_rej,korekta as rodzaj, lpad(lp_fak::text,6,'0') as nr_faktury,d_wplywu as d_dowodu,
                         faz.id_sl_sd,sd.sd as x_sd,faz.ndowo as x_ndowo,d.sd as d_sd,d.ndowo as d_ndowo,
                         sum(coalesce(poz.k_netto,0.0)+coalesce(poz.k_vat,0.0)) as brutto,
                         max(coalesce(kw_wn,0.0)) as kw_wn,
                         max(coalesce(kw_ma,0.0)) as kw_ma
                  from ks_faz_poz      poz
                  left join ks_faz     faz on faz.id=poz.id_ks_faz
                  JOIN ks_rejestry rej ON faz.id_ks_rejestry = rej.id
                  JOIN sl_sd sd ON faz.id_sl_sd = sd.id
                  FULL JOIN (
                               select  id_sl_sd,sd.sd,ndowo,
                                       sum ( case when opera = 1 then kwota when opera=3 then -kwota else 0 end ) as kw_wn,
                                       sum ( case when opera = 2 then kwota when opera=4 then -kwota else 0 end ) as kw_ma
                               from ks_dekret    d
                               LEFT JOIN sl_sd  sd ON sd.id = d.id_sl_sd
                               where (rok_kal,mc_kal,d.ksiegi)=(:a_rok,:a_mc,:ksiegia ) and
                                    ( ( konto~('^(:zwz_wn)') and opera in (1,3) ) or ( konto~('^(:zwz_ma)') and opera in (2,4) ) )
                               group by id_sl_sd,sd.sd,ndowo
                             ) d
                             on  (d.id_sl_sd,d.ndowo)=(faz.id_sl_sd,faz.ndowo)
                  where (rok_kal,mc_kal,faz.ksiegi)=(:a_rok,:a_mc,:ksiegia )
                  GROUP BY rejestr,nazwa,korekta,lp_fak,d_wplywu,faz.id_sl_sd,sd.sd,faz.ndowo,d.sd,d.ndowo
                ) x
              WHERE 1=1
            union
            select  typ, rejestr, rej_nazwa, rodzaj, nr_faktury, d_dowodu, x_sd, x_ndowo, d_sd, d_ndowo,
            	 	coalesce(brutto,0) as brutto,
            		coalesce(kw_wn,0) as kw_wn,
            		coalesce(kw_ma,0) as kw_ma
            from (
                  select 'S'::text as typ, rpad(rejestr,4,' ') as rejestr, rej_nazwa, rodzaj, lpad(trim(nr_faktury),6,'0') as nr_faktury, x.d_dowodu,
                         x.sd as x_sd, x.ndowo as x_ndowo, d.sd as d_sd, d.ndowo as d_ndowo,
                         max(coalesce(d.kw_wn,0.0)) as kw_wn,
                         max(coalesce(d.kw_ma,0.0)) as kw_ma,
                         sum(coalesce(case when jmiar2 is not null then round(round(cena2n,4)*ilosc_przel,2) else round(round(cena2n,4)*ilosc,2) end,0.0)) as wart2n,
                         sum(coalesce(case when jmiar2 is not null then round(round(cena2b,4)*ilosc_przel,2) else round(round(cena2b,4)*ilosc,2) end,0.0))
                             as brutto_x,
                         sum(
                             CASE
                                WHEN netto_brutto::text = 'N'::text THEN round(coalesce(case when jmiar2 is not null then round(round(cena2b,4)*ilosc_przel,2) else round(round(cena2b,4)*ilosc,2) end,0.0) * st_vat_n / 100::numeric, 2)
                                WHEN netto_brutto::text = 'B'::text THEN round(coalesce(case when jmiar2 is not null then round(round(cena2b,4)*ilosc_przel,2) else round(round(cena2b,4)*ilosc,2) end,0.0) * (round(st_vat_n / 100.0, 2) / (round(st_vat_n / 100.0, 2) + 1::numeric)), 2)
                                ELSE 0.00
                             END
                            ) AS vat2,
                         sum(
                             coalesce(case when jmiar2 is not null then round(round(cena2n,4)*ilosc_przel,2) else round(round(cena2n,4)*ilosc,2) end,0.0)
                             +
                             CASE
                                WHEN netto_brutto::text = 'N'::text THEN round(coalesce(case when jmiar2 is not null then round(round(cena2n,4)*ilosc_przel,2) else round(round(cena2n,4)*ilosc,2) end,0.0) * st_vat_n / 100::numeric, 2)
                                WHEN netto_brutto::text = 'B'::text THEN round(coalesce(case when jmiar2 is not null then round(round(cena2b,4)*ilosc_przel,2) else round(round(cena2b,4)*ilosc,2) end,0.0) * (round(st_vat_n / 100.0, 2) / (round(st_vat_n / 100.0, 2) + 1::numeric)), 2)
                                ELSE 0.00
                             END
                             ) as brutto
                   from (
                         select COALESCE(
                                CASE
                                    WHEN substr(dmg.typdo::text, 1, 3) = 'WZK'::text THEN COALESCE(rej.nazwa, 'Sprzedaż sklep'::character varying)
                                    ELSE COALESCE(rej.nazwa, ''::character varying)
                                END, ''::character varying) AS rej_nazwa,
                                COALESCE(
                                CASE
                                    WHEN substr(dmg.typdo::text, 1, 3) = 'WZK'::text THEN COALESCE(rej.rejestr, 'S01'::character varying)
                                    ELSE rej.rejestr
                                END, ''::character varying) AS rejestr,
                                spr.rodzaj, COALESCE(spr.nr_faktury, 0)::text AS nr_faktury, spr.d_dowodu,
                                COALESCE(spr.rok_kal, velsavik.rok_kal) AS spr_rok_kal, COALESCE(spr.mc_kal, velsavik.mc_kal) AS spr_mc_kal,
                                COALESCE(spr.ksiegi, velsavik.ksiegi) AS spr_ksiegi,
                                dmg.typdo, coalesce(dmg.opera,'X') as opera, spr.id_sl_sd, sd.sd, ndowo, vat.st_vat_n,
                                poz.ilosc,
                                COALESCE(poz.ilosc_przel, 0.00) AS ilosc_przel,
                                COALESCE(spr.netto_brutto, 'N'::character varying)::text as netto_brutto,
                                CASE
                                    WHEN substr(dmg.typdo::text, 1, 3) = 'WZK'::text AND COALESCE(poz.cena3, 0.00) > 0.00 THEN round(poz.cena3 - poz.cena3 * COALESCE(vat.st_vat_n, 0.00) / (COALESCE(vat.st_vat_n, 0.00) + 100.0), 4)
                                    WHEN COALESCE(spr.netto_brutto, 'N'::character varying)::text = 'N'::text THEN COALESCE(poz.cena2, 0.00)
                                    WHEN COALESCE(spr.netto_brutto, 'N'::character varying)::text = 'B'::text THEN round(COALESCE(poz.cena2, 0.00) - COALESCE(poz.cena2, 0.00) * COALESCE(vat.st_vat_n, 0.00) / (COALESCE(vat.st_vat_n, 0.00) + 100.0), 4)
                                ELSE 0.00
                                END AS cena2n,
                                CASE
                                    WHEN substr(dmg.typdo::text, 1, 3) = 'WZK'::text AND COALESCE(poz.cena3, 0.00) > 0.00 THEN poz.cena3
                                    WHEN COALESCE(spr.netto_brutto, 'N'::character varying)::text = 'N'::text THEN round(COALESCE(poz.cena2, 0.00) * (COALESCE(vat.st_vat_n, 0.00) + 100::numeric) / 100::numeric, 4)
                                    WHEN COALESCE(spr.netto_brutto, 'N'::character varying)::text = 'B'::text THEN COALESCE(poz.cena2, 0.00)
                                    ELSE 0.00
                                END AS cena2b, jmiar2.jmiar as jmiar2
			FROM mg_sprzedaz spr
                           LEFT JOIN mg_velsavik           velsavik ON spr.id = velsavik.id_mg_sprzedaz
                           LEFT JOIN mg_velsavik_pozycje   poz ON velsavik.id = poz.id_mg_velsavik
                           left JOIN mg_dowody        dmg ON dmg.id = velsavik.id_mg_dowody
                           LEFT JOIN sl_sd        sd ON  sd.id = spr.id_sl_sd
                           LEFT JOIN sl_vat      vat ON vat.id = poz.id_sl_vat
                           LEFT JOIN mg_rejestry rej ON rej.id = spr.id_mg_rejestry
			LEFT JOIN mg_przeliczniki przel On poz.id_mg_przeliczniki = przel.id
			LEFT JOIN mg_jmiar jmiar2 ON przel.id_mg_jmiar = jmiar2.id
                        ) x
                  FULL JOIN (  select  id_sl_sd,sd.sd,ndowo,
                                       sum ( case when opera = 1 then kwota when opera=3 then -kwota else 0 end ) as kw_wn,
                                       sum ( case when opera = 2 then kwota when opera=4 then -kwota else 0 end ) as kw_ma
                               from ks_dekret    d
                               LEFT JOIN sl_sd  sd ON sd.id = d.id_sl_sd
                               where (rok_kal,mc_kal,d.ksiegi)=(:a_rok,:a_mc,:ksiegia ) and
                                     ( ( konto~('^(:swz_wn)') and opera in (1,3) ) or ( konto~('^(:swz_ma)') and opera in (2,4) ) )
                               group by id_sl_sd,sd.sd,ndowo
                             ) d
                             on  (d.id_sl_sd,d.ndowo)=(x.id_sl_sd,x.ndowo)
                   where (spr_rok_kal,spr_mc_kal,spr_ksiegi)=(:a_rok,:a_mc,:ksiegia ) and
                         ( coalesce(rejestr,'')<>'' or substr(typdo,1,3)='WZK' ) and ( x.opera in ('2','U','X') )
                   GROUP BY rej_nazwa,rejestr,rodzaj,nr_faktury,x.d_dowodu,x.id_sl_sd,x.sd,x.ndowo,netto_brutto,d.sd,d.ndowo
              ) y
              WHERE 1=1
            ORDER BY typ,rejestr,nr_faktury
            	";
			// String.Replace is case-sensitive, so only the three uppercase outer WHERE clauses
			// receive the extra condition, and the lowercase where clauses of the inner subqueries
			// are untouched. The condition therefore sees the output columns of each branch, for
			// example typ or rejestr, and is ANDed in front of 1=1 or whatever replaces it.
			if (WarSelekt !="") s1 = s1.Replace("WHERE","WHERE " + WarSelekt + " AND ");
			// An unset zakres counts as true, so by default only mismatched documents are listed.
			zakres = IsEmpty(zakres) ? true : zakres ;
			if (zakres)
			{
				// Keeps a row only when both posted totals differ from brutto. Example: brutto
				// 123.00 with kw_wn 123.00 and kw_ma 0 is dropped because the Wn side matches,
				// while brutto 123.00 with kw_wn 120.00 and kw_ma 0 stays.
				s1 = s1.Replace("1=1"," coalesce(kw_wn,0)<>coalesce(brutto,0.0) and coalesce(kw_ma,0)<>coalesce(brutto,0.0) ");
			}
			// An empty pattern becomes '.', and '^(.)' matches any account with at least one
			// character, so that side is then not restricted by account.
			swz_wn = IsEmpty(swz_wn) ? "." : swz_wn;
			swz_ma = IsEmpty(swz_ma) ? "." : swz_ma;
			zwz_wn = IsEmpty(zwz_wn) ? "." : zwz_wn;
			zwz_ma = IsEmpty(zwz_ma) ? "." : zwz_ma;
			// The patterns sit inside quoted regex literals in the SQL, where bind parameters
			// cannot reach, so they are inserted as text with single quotes doubled. They act as
			// regular expressions, so a value such as 201|202 selects accounts beginning with 201
			// or 202.
			s1 = s1.Replace(":swz_wn",Convert.ToString(swz_wn).Replace("'","''"));
			s1 = s1.Replace(":swz_ma",Convert.ToString(swz_ma).Replace("'","''"));
			s1 = s1.Replace(":zwz_wn",Convert.ToString(zwz_wn).Replace("'","''"));
			s1 = s1.Replace(":zwz_ma",Convert.ToString(zwz_ma).Replace("'","''"));
			// After the substitutions, only :a_rok, :a_mc and :ksiegia remain as named
			// placeholders, and each appears in every branch and subquery; the three parameters
			// below supply them.
			SqlSetCommand(s1);
			// rokKala and mcKala are compared with rok_kal and mc_kal of invoices, sales and
			// postings alike, so all three sources are limited to the same calendar month.
			SqlAddParameter("a_rok",rokKala);
			SqlAddParameter("a_mc",mcKala);
			SqlAddParameter("ksiegia",ksiegia);
			// Opens the report query under index 0, the same index used for the company query,
			// after its result has already been stored in TFirma.
			SqlOpenQuery(0);
		}
	}
}

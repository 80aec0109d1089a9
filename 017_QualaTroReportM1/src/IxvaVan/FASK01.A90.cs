/*
 * Builds and opens a sales-analysis query that groups turnover rows by customer, calendar month
 * and item, and orders customers by a chosen ranking key. It first reads the company header row
 * into TFirma, then edits an SQL template by text substitution of the placeholders ranking,
 * left_join, sortuj and indek, driven by the string options nr_rank, nr_sort, nr_uklad, dl_indek1
 * and dl_indek2. Out-of-range options fall back to defaults. The substitutions run before
 * WarSelekt is spliced in and the period parameters are bound.
 */
using System.Linq;
using System.Drawing.Printing;
using QualaTro;
using QualaTro.Algor;


namespace QualaTro.Report.M1.IxvaVan
{
	public partial class FASK01
	 : QualaTro.Algor.ReportBase
	{


		public void A90()
		{
			SqlSetCommand( "SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
			SqlOpenQuery(); TFirma = ReadSelect();

			// Any value outside 1..3, or an empty one, selects ranking 1.
			n_rank=1; if (IsEmpty(nr_rank) || ToInt(nr_rank)<1 || ToInt(nr_rank)>3) n_rank=1; else n_rank=ToInt(nr_rank);

			// Placeholders in this template are replaced as whole substrings below, so their order
			// of replacement matters.
			s1 = @"
                          select
                          indek,
                          text_one(nazwa) as nazwa,
                          jmiar,
                          sum(ilosc)::decimal as ilosc,
                          sum(round(cena0*ilosc,2)) as wart0,
                          sum(case when jmiar2 is not null then round(cena1*ilosc_przel,2)  else round(cena1*ilosc,2)  end) as wart1,
                          sum(case when jmiar2 is not null then round(cena2n*ilosc_przel,2) else round(cena2n*ilosc,2) end) as wart2n,
                          sum(case when jmiar2 is not null then round(cena2b*ilosc_przel,2) else round(cena2b*ilosc,2) end) as wart2b,
                          a.nip,
                          spr_rok_kal,
                          spr_mc_kal,
                          rpad(a.nip,14,' ')||lpad(spr_rok_kal::text,4,'0')||lpad(spr_mc_kal::text,2,'0') AS sort,
                          coalesce(naz_kon||' '||miejsce_kon,'') as naz_kon,
                          ranking
                          from v_mg_obroty_analiza a
                          left_join
                          WHERE (coalesce(rejestr,'')<>'' or substr(typdo,1,3)='WZK') and ( opera='2' or opera='U' )
                                 and (spr_rok_kal,spr_mc_kal,spr_ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib)
                          GROUP BY rank,a.nip,spr_rok_kal,spr_mc_kal,sort,naz_kon,miejsce_kon,indek,jmiar
                          order by rank,sort,sortuj
                     ";

			//left_join na max ilosc lub wartosc na nip

			s_left_join = @"
                         left join ( select a.nip,
                                            sum(ilosc) as max_ilosc,
                                            sum(case when ilosc_przel>0 then round(cena2b*ilosc_przel,2) else round(cena2b*ilosc,2) end) as max_wart2b
                                     from v_mg_obroty_analiza a
                                     WHERE (coalesce(rejestr,'')<>'' or substr(typdo,1,3)='WZK') and (opera='2' or opera='U')
                                             and (spr_rok_kal,spr_mc_kal,spr_ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib)
                                     group by nip ) xx on a.nip=xx.nip
                            ";



			// Ranks 1 and 2 turn a per-customer maximum into descending order under an ascending
			// text sort: 100 gives 999999999899.00 and 50 gives 999999999949.00, so the customer
			// with 100 comes first.
			if (n_rank==1){
				dl_rank=15;
				s_ranking=" (999999999999.00-coalesce(round(max_ilosc,2),0.00))::text as rank ";
				s1=Replace(s1,"ranking",s_ranking);
				s1=Replace(s1,"left_join",s_left_join);
			}else if (n_rank==2){
				dl_rank=15;
				s_ranking=" (999999999999.00-coalesce(round(max_wart2b,2),0.00))::text as rank ";
				s1=Replace(s1,"ranking",s_ranking);
				s1=Replace(s1,"left_join",s_left_join);
			}else if (n_rank==3){
				dl_rank=30;
				s_ranking=" rpad(naz_kon||' '||miejsce_kon,30,' ') as rank ";
				s1=Replace(s1,"ranking",s_ranking);
				s1=Replace(s1,"left_join"," ");
			}


			// Empty, 2 or unknown values sort items by indek; 3 and 4 sort by quantity or net
			// value descending.
			if (IsEmpty(nr_sort)) s1=Replace(s1,"sortuj","indek ");
			else
			{
				n_sort=ToInt(nr_sort);
				if (n_sort==2) s1=Replace(s1,"sortuj","indek ");
				else
					if (n_sort==3) s1=Replace(s1,"sortuj","ilosc desc  ");
				else
					if (n_sort==4) s1=Replace(s1,"sortuj","wart2n desc  ");
				else s1=Replace(s1,"sortuj","indek ");
			}

			n_uklad = 1;
			if (!IsEmpty(nr_uklad))
			{
				n_uklad = ToInt(nr_uklad);
				// The product is 1 only for 1..4; anything else resets to 1.
				b = (n_uklad > 0 ? 1 : 0) * (n_uklad < 5 ? 1 : 0);
				n_uklad = b == 1 ? n_uklad : 1;
			}

			n_indek1 = 35;
			if (!IsEmpty(dl_indek1))
			{
				n_indek1 = ToInt(dl_indek1);
				b = (n_indek1 > 0 ? 1 : 0) * (n_indek1 < 35 ? 1 : 0);
				// Runs after the sortuj step, so an ORDER BY on indek is truncated as well.
				if (b == 1) s1 = Replace(s1, "indek", "substr(indek,1," + ToString(n_indek1) + ")");
				else n_indek1 = 35;
			}

			n_indek2 = 14;
			if (!IsEmpty(dl_indek2))
			{
				n_indek2 = ToInt(dl_indek2);
				b = (n_indek2 > 0 ? 1 : 0) * (n_indek2 < 35 ? 1 : 0);
				if (b == 0) n_indek2 = 35;
			}

			// For example, dl_indek1 20 and dl_indek2 25 give n_indek2 35.
			n_indek2 = n_indek2 >= n_indek1 ? 35 : n_indek2;
			// Replace hits every WHERE, so with ranks 1 and 2 the filter also narrows the totals
			// subquery.
			if (WarSelekt!="") s1=Replace(s1, "WHERE" , "WHERE "+WarSelekt+" AND " );

			SqlSetCommand(s1);

			// The (year, month, ledger) tuples are compared lexicographically as period bounds.
			SqlAddParameter("a_rok",rokKala);
			SqlAddParameter("a_mc",mcKala);
			SqlAddParameter("b_rok",rokKalb);
			SqlAddParameter("b_mc",mcKalb);
			SqlAddParameter("ksiegia",ksiegia);
			SqlAddParameter("ksiegib",ksiegib);

			SqlOpenQuery();


		}
	}
}

/*
 * Same flow as A92, but the summed amounts come from wpx_planzsz_stany. Groupings that occur in
 * bank turnover but have no plan item for this version are added with zero amounts, so their bank
 * entries still get a row. After the join, any row whose four sums and bank amount are all zero is
 * dropped. TFirma, TNagB and the open slot-0 query are what the printing steps read afterwards.
 */
using System.Linq;
using System.Drawing.Printing;
using QualaTro.Algor;
using System.Linq.Expressions;

namespace QualaTro.Report.B1.BudzetObiekt5
{
    public partial class BUDZETWP1 : ReportBase                                    //BUDZETWP1
    {
        public void A93()
        {
            #region SqlSetCommand

            this.SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            this.SqlOpenQuery();
            TFirma = ReadSelect();

            this.SqlSetCommand(@"select modulf1.nazwa_konta_temp_drop2()") ;
            this.SqlOpenDml();

            TNagB = Tabl("", "Bank", "Mc", "Sd", "Nd", "Data", "Nr dowodu", "Opis", "", "");

            A88();
        // Inside the UNION ALL, the EXCEPT takes the distinct sub1..sub8 combinations from bank
        // turnover and removes those present in ks_planzsz for the year, ledger and version. Each
        // level is space-padded to a fixed width (2, 4, 4, 6, 5, 2, 1, 4) on both sides, so the
        // two sets compare level by level. The remaining combinations enter with all four sums at
        // 0.0, and only a nonzero bank kwota lets them pass the closing filter. Because kwota is
        // coalesced to 0.0, a grouping with zero sums and no bank entry is left out.
        this.s1 = @" select subx, '' as c_null,   n_kw_p, m_kw_w, n_kw_w, n_kw_s,
                              kod_bank, coalesce(mc,0)as mc, sd_kb, ndowo_kb, to_char(data_zapl,'yyyy-MM-dd') as data_zapl, nr_dowodu, opis,
                              coalesce(case when mc=:mca then kwota else 0.0 end,0.0) as kwota_mc,
                              coalesce(kwota,0.0) as kwota,
                              coalesce(subz,'--') as subz,
                              nazwa
                              from ( select *,
                                            modulf1.nazwa_konta_wp( subx_kumP::character varying, :roka::smallint, :ksiegia::smallint, 'gsub'::character varying) as nazwa
                                     from (
                                            select sub_kum, sum(n_kw_p) as n_kw_p, sum(m_kw_w) as m_kw_w, sum(n_kw_w) as n_kw_w, sum(n_kw_s) as n_kw_s
                                            from budzet.wpx_planzsz_stany( :roka::smallint, :ksiegia::smallint, :mca::smallint, :_wersja::smallint, :_where::character varying )
                                            group by gsub
                                            union all
                                              (
                                              select sub_kum, 0.0 as n_kw_p, 0.0 as m_kw_w, 0.0 as n_kw_w, 0.0 as n_kw_s
                                              from (
                                                     select distinct
                                                            rpad(coalesce(sub1,''),2)::character varying as sub1, rpad(coalesce(sub2,''),4)::character varying as sub2,
                                                            rpad(coalesce(sub3,''),4)::character varying as sub3, rpad(coalesce(sub4,''),6)::character varying as sub4,
                                                            rpad(coalesce(sub5,''),5)::character varying as sub5, rpad(coalesce(sub6,''),2)::character varying as sub6,
                                                            rpad(coalesce(sub7,''),1)::character varying as sub7, rpad(coalesce(sub8,''),4)::character varying as sub8
                                                     from public.v_ks_bank_poz_obroty o
                                                     WHERE (rok,ksiegi)=(:roka,:ksiegia) and  mc<=:mca and   case when coalesce(konto,'')='' then opis~'^149' else konto!~'^247|^248|^249|^149' end   --   konto!~'^247|^248|^249|^149'
                                                    ) x
                                              except
                                              select sub_kum, 0.0 as n_kw_p, 0.0 as m_kw_w, 0.0 as n_kw_w, 0.0 as n_kw_s
                                              from (
                                                     select distinct
                                                            rpad(coalesce(sub1,''),2)::character varying as sub1, rpad(coalesce(sub2,''),4)::character varying as sub2,
                                                            rpad(coalesce(sub3,''),4)::character varying as sub3, rpad(coalesce(sub4,''),6)::character varying as sub4,
                                                            rpad(coalesce(sub5,''),5)::character varying as sub5, rpad(coalesce(sub6,''),2)::character varying as sub6,
                                                            rpad(coalesce(sub7,''),1)::character varying as sub7, rpad(coalesce(sub8,''),4)::character varying as sub8
                                                     from ks_planzsz o
                                                     WHERE (rok,ksiegi,wersja)=(:roka,:ksiegia,:_wersja)
                                                   ) x
                                             )
                                          ) x
                                   ) x
                      left join ( select suby2, kod_bank, mc, sd_kb, ndowo_kb, data_zapl, coalesce(nr_dowodu,konto) as nr_dowodu, lower(coalesce(opis,konto)) as opis,
                                         coalesce(case when sd_kb ='BP' then -kwota_zapl_bp else kwota_zapl_bw end,0.0) as kwota, o.id,
                                         rpad(coalesce(sub1,''),2,'_')||rpad(coalesce(sub2,''),4,'_')||rpad(coalesce(sub3,''),4,'_')||rpad(coalesce(sub4,''),6,'_')||rpad(coalesce(sub5,''),5,'_')||rpad(coalesce(sub6,''),2,'_')||rpad(coalesce(sub7,''),1,'_')||rpad(coalesce(sub8,''),4,'_') as subz
                                  from public.v_ks_bank_poz_obroty o
                                  WHERE (rok,ksiegi)=(:roka,:ksiegia) and  mc<=:mca and   case when coalesce(konto,'')='' then opis~'^149' else konto!~'^247|^248|^249|^149' end   --  konto!~'^247|^248|^249|^149'
                                ) y on (suby_kum)=(subx_kum)
                      where ( n_kw_p<>0.0 or m_kw_w<>0.0 or n_kw_w<>0.0 or n_kw_s<>0.0 or kwota<>0.0 )
                      order by subx ";
            // Turns the key list into a concatenation for nazwa_konta_wp, so "sub1,sub2" becomes
            // "sub1||sub2".
            subx_kumP = Replace(subx_kum, ",", "||");


            // Replacement order matters: subx_kumP comes before subx_kum and subx, so no shorter
            // placeholder cuts into a longer one. sub_kum, suby2 and gsub follow. gsub also fills
            // the quoted 'gsub' argument of nazwa_konta_wp.
            s1 = Replace(s1, "subx_kumP", subx_kumP);
            s1 = Replace(s1, "subx_kum", subx_kum);
            s1 = Replace(s1, "suby_kum", suby_kum);
            s1 = Replace(s1, "subx", subx);
            s1 = Replace(s1, "sub_kum", sub_kum);
            s1 = Replace(s1, "suby2", suby2);
            s1 = Replace(s1, "gsub", gsub);

            // Three clauses are spelled WHERE in capitals: two on the bank turnover view and one
            // on ks_planzsz. WarSelekt is ANDed into those, so the condition has to be valid
            // against both sources.
            s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");

            // The selection reaches wpx_planzsz_stany again as _where, and the version is typed
            // short to match the smallint casts.
            this.SqlSetCommand(s1);
            this.SqlAddParameter("roka", this.roka);
            this.SqlAddParameter("ksiegia", this.ksiegia);
            this.SqlAddParameter("mca", this.mca);
            this.SqlAddParameterT<short>("_wersja", this.wersja);
            this.SqlAddParameterT<string>("_where", this.WarSelekt);
            this.SqlOpenQuery();

            #endregion
        }
    }
}

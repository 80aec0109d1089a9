/*
 * Prepares the execution-with-bank data. It reads the company row, runs nazwa_konta_temp_drop2,
 * calls A88, then fills a query template and leaves it open in slot 0. Amounts summed per grouping
 * from wpx_budzet_wykon_bank are left-joined to the bank turnover rows of months up to mca, so
 * each grouping carries its bank entries. TNagB is the header A91 prints in the opening-balance
 * modes.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5 {
  public partial class BUDZETWP1:ReportBase {

    public void A92() {
      SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ",0);
      SqlOpenQuery(0, null);
      TFirma = ReadSelect(0);
      SqlSetCommand("select modulf1.nazwa_konta_temp_drop2()",0);
      SqlOpenDml();
      TNagB = Tabl("","Bank","Mc","Sd","Nd","Data","Nr dowodu","Opis","","");
      A88();
      // BP bank rows count as negative, and kwota_mc keeps only rows of month mca. A grouping with
      // no bank entry still appears, with mc 0, kwota 0 and subz "--". Bank rows are kept when an
      // empty konto comes with opis starting "149", or otherwise when konto does not start with
      // 247, 248, 249 or 149.
      s1 = " select subx, '' as c_null,  n_kw_p, m_kw_w, n_kw_w, n_kw_s,\n" +
          "                              kod_bank, coalesce(mc,0)as mc, sd_kb, ndowo_kb, to_char(data_zapl,'yyyy-MM-dd') as data_zapl, nr_dowodu, opis,\n" +
          "                              coalesce(case when mc=:mca then kwota else 0.0 end,0.0) as kwota_mc,\n" +
          "                              coalesce(kwota,0.0) as kwota,\n" +
          "                              coalesce(subz,'--') as subz,\n" +
          "                              nazwa\n" +
          "                              from ( select *,\n" +
          "                                     modulf1.nazwa_konta_wp( subx_kumP::character varying, :roka::smallint, :ksiegia::smallint, 'gsub'::character varying) as nazwa\n" +
          "                                     from (\n" +
          "                                            select sub_kum, sum(n_kw_p) as n_kw_p, sum(m_kw_w) as m_kw_w, sum(n_kw_w) as n_kw_w, sum(n_kw_s) as n_kw_s\n" +
          "                                            from budzet.wpx_budzet_wykon_bank( :roka::smallint, :ksiegia::smallint, :mca::smallint, :_wersja::smallint, :_where::character varying )\n" +
          "                                            group by gsub\n" +
          "                                          ) x\n" +
          "                                   ) x\n" +
          "                      left join ( select suby2, kod_bank, mc, sd_kb, ndowo_kb, data_zapl, coalesce(nr_dowodu,konto) as nr_dowodu, lower(coalesce(opis,konto)) as opis,\n" +
          "                                         coalesce(case when sd_kb ='BP' then -kwota_zapl_bp else kwota_zapl_bw end,0.0) as kwota, o.id,\n" +
          "                                         rpad(coalesce(sub1,''),2,'_')||rpad(coalesce(sub2,''),4,'_')||rpad(coalesce(sub3,''),4,'_')||rpad(coalesce(sub4,''),6,'_')||rpad(coalesce(sub5,''),5,'_')||rpad(coalesce(sub6,''),2,'_')||rpad(coalesce(sub7,''),1,'_')||rpad(coalesce(sub8,''),4,'_') as subz\n" +
          "                                  from public.v_ks_bank_poz_obroty o\n" +
          "                                  WHERE (rok,ksiegi)=(:roka,:ksiegia) and  mc<=:mca and  case when coalesce(konto,'')='' then opis~'^149' else konto!~'^247|^248|^249|^149' end   --konto!~'^247|^248|^249|^149'\n" +
          "                                ) y on (suby_kum)=(subx_kum)\n" +
          "                      order by subx ";
      // Turns the key list into a concatenation for the name lookup, so "sub1,sub2" becomes
      // "sub1||sub2".
      subx_kumP = Replace(subx_kum, ",", "||");
      // Longer placeholders go first (subx_kumP, then subx_kum, then subx), so a shorter name
      // never rewrites part of a longer one still in the template.
      s1 = Replace(s1, "subx_kumP", subx_kumP);
      s1 = Replace(s1, "subx_kum", subx_kum);
      s1 = Replace(s1, "suby_kum", suby_kum);
      s1 = Replace(s1, "subx", subx);
      s1 = Replace(s1, "sub_kum", sub_kum);
      s1 = Replace(s1, "suby2", suby2);
      // gsub fills both the GROUP BY and the quoted 'gsub' argument of nazwa_konta_wp.
      s1 = Replace(s1, "gsub", gsub);
      // Only the bank subquery spells WHERE in capitals, so the selection is applied to bank rows
      // here. The summed part gets the same selection through the _where parameter.
      s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
      SqlSetCommand(s1);
      SqlAddParameter("roka",roka);
      SqlAddParameter("ksiegia",ksiegia);
      SqlAddParameter("mca",mca);
      SqlAddParameterT<short>("_wersja",wersja);
      SqlAddParameterT<string>("_where",WarSelekt);
      SqlOpenQuery(0, null);
    }
  }
}

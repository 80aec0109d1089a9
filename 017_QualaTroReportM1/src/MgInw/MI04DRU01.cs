/*
 * Gathers the data for an inventory-differences report. It reads company details into TFirma, then
 * reads the inventory group and warehouse header for the record bound to :MI04.id into TGr, and
 * finally opens the per-item query. The item query runs only when the header read reports a
 * selection, so a missing record ends the method before any line data is requested.
 */
#pragma warning disable 0219, 0414
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgInw
{
  public partial class MI04DRU01 : ReportBase
  {
    public void A90()
    {
      /* ReportHeader Заголовок отчета */

      SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc FROM iksys.v_firma1 ");
      SqlOpenQuery();
      TFirma = ReadSelect();


      s1 = @"
            		SELECT '', to_char(grp.d_inw, 'dd.MM.yyyy r.'), to_char(grp.d_spisu_od,'dd.MM.yyyy r.'),
            			to_char(grp.d_spisu_do,'dd.MM.yyyy r.'), mag.magazyn,
            			mag.nazwa, grp.przewodniczacy, grp.czlonek1, grp.czlonek2, grp.czlonek3,
            			grp.os_materialna,
                        grp.rodzaj,
                          grp.sposob,
                          grp.osoba_obecna1,
                          grp.osoba_obecna2,
                          grp.opis_numeru_ark
            		FROM mg_roznice_inw roz
            		JOIN mg_grupy_inw grp ON roz.id_mg_grupy_inw = grp.id AND roz.id = :MI04.id
            		JOIN mg_magazyny mag ON grp.id_mg_magazyny = mag.id
            	";
      SqlSetCommand(s1);
      SqlOpenQuery();
      TGr = ReadSelect();

      // When IsSelect is false after reading the header, the method stops here, so the item query
      // is never set or opened.
      if (!IsSelect)
      {
        return;
      }

      // The signed difference becomes two non-negative columns: an i_roznic of 4 gives a surplus
      // of 4 and a shortage of 0, while -3 gives a surplus of 0 and a shortage of 3. At a cena of
      // 2.50, that shortage is valued at 7.50.
      s1 = @"
            		SELECT roz_poz.lporz,
            			  slin.indek,
            			  slin.nazwa,
            			  jmiar.jmiar,
            			  roz_poz.i_spisana,
            			 (10000000+roz_poz.lporz)::text as sort,
            			  cena,
              			  round(cena*roz_poz.i_spisana,2) as w_spisu,
            			  i_kartotek,
            			  round(cena*i_kartotek,2) as w_kartotek,
            			  case when i_roznic >0 then i_roznic else 0 end as nadwyzki,
              			  round(cena*(case when i_roznic >0 then i_roznic else 0 end),2) as w_nadwyzki,
            			  case when i_roznic >0 then 0 else -i_roznic end as niedobory,
              			  round(cena*(case when i_roznic >0 then 0 else -i_roznic end),2) as w_niedobory,
            			  b_cena3,
              			  cena3,
              			  round(cena3*roz_poz.i_spisana,2) as w3_spisu,
            			  round(cena3*i_kartotek,2) as w3_kartotek,
              			  round(cena3*(case when i_roznic >0 then i_roznic else 0 end),2) as w3_nadwyzki,
              			  round(cena3*(case when i_roznic >0 then 0 else -i_roznic end),2) as w3_niedobory
            		FROM mg_roznice_inw roz
            		JOIN mg_rinw_poz roz_poz ON roz_poz.id_mg_roznice_inw = roz.id AND roz.id = :MI04.id
            		JOIN mg_slin slin ON roz_poz.id_mg_slin = slin.id
            		JOIN mg_jmiar jmiar ON slin.id_mg_jmiar = jmiar.id
            		JOIN mg_grupy_inw gr ON gr.id = roz.id_mg_grupy_inw
            		ORDER BY sort
            	";
      // The text sort key keeps numeric order: lporz 5 gives "10000005", which sorts before
      // "10000012" from lporz 12, as long as lporz stays below 90000000.
      SqlSetCommand(s1);
      SqlOpenQuery();
    }
  }

}

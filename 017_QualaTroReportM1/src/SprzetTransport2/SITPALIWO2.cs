/*
 * Builds and runs the query behind a road-card fuel report, with one row per card in a calendar
 * month range. Each row gives the vehicle, the driver, hours, mileage, norm consumption and actual
 * fuel used for two fuel kinds. The value of order chooses the sort clause and the TOrder and
 * TKumul tables, and WarSelekt can add an extra filter.
 */
using System;
namespace QualaTro.Report.M1.SprzetTransport2
{
  //=================KART PALIWO=========================
  public partial class SITPALIWO2 : QualaTro.Algor.ReportBase
  {
    public void A90()
    {
      // Fuel used is start plus tanked minus end minus returned. The norm is the hourly rate times
      // effective hours (epoch seconds / 3600, so 5400 s gives 1.5 h) plus the per-100 km rate
      // times mileage / 100 (10 × 250 / 100 = 25). The row comparison on year and month includes
      // every month between the bounds, so a range from month 11 to month 2 of the next year
      // covers months 12 and 1.
      s1 = @"
            select
                   initcap(kg.grupa),
                   kd.numer,
                   extract(day from kd.data)::integer,
                   su.nr_rejestracyjny,
                   ' '||su.nr_boczny||'   '||initcap(su.opis),
                   pr.nr_prac,
                   case when coalesce(kok.nazwisko,'')<>'' then 'F  ' else kd.zlepr_perso||'  ' end||initcap(coalesce(pr.nazwisko,kok.nazwisko,'')||'  '||coalesce(pr.imie,kok.imie,'')) as nazwisko_imie,
                   su.rodz_paliwa as rodz_paliwa1,
                   coalesce(round((extract(epoch from kd.godz_efektywnych)/3600.0)::numeric,2)::numeric(12,2),0) as godz_efektywnych,
                   coalesce(kd.przebieg_ogolem,0),
                   round( coalesce(su.sr_zuz_pal_godz* ((extract (epoch from coalesce(kd.godz_efektywnych,'00:00')))/3600.0),0.0)::decimal,2) +  round(coalesce(su.sr_zuz_pal*kd.przebieg_ogolem/100,0.0),2) as zuzycie_norma,
                   zallelor_karty_drogowe_dodpal1(kd.id),
                   coalesce(kd.paliwo_poczatek,0.0)+coalesce(kd.paliwo_tankowane,0.0)-coalesce(kd.paliwo_koniec,0.0)-coalesce(kd.paliwo_zdane,0.0) as paliwo1,
                   zallelor_karty_drogowe_przepal1(kd.id),
                   su.rodz_paliwa2,
                   kd.godz_og,
                   round( coalesce(su.sr_zuz_pal_og*  ((extract (epoch from coalesce(godz_og,'00:00')))/3600.0),0.0)::decimal,2) as zuzycie_godzinowe2,
                   0,
                   0,
                   zallelor_karty_drogowe_dodpal2(kd.id),
                   coalesce(kd.paliwo_og_poczatek,0.0)+coalesce(kd.paliwo_og_tankowane,0.0)-coalesce(kd.paliwo_og_koniec,0.0)-coalesce(kd.paliwo_og_zdane,0.0) as paliwo2,
                   zallelor_karty_drogowe_przepal2(kd.id),
                   lpad(nr_boczny,30,' '),
                   lpad(coalesce(pr.nazwisko,kok.nazwisko,'')||coalesce(pr.imie,kok.imie,''),30,' ')
            from zallelor_karty_drogowe kd
            join zallelor_karty_grupy   kg on kg.id=kd.id_zallelor_karty_grupy
            join zallelor_slurz         su on su.id=kd.id_zallelor_slurz
            left join ka_perso          pr on kd.id_ka_perso=pr.id
            left join kontr_os_kontakt kok on kok.id=kd.id_kontr_os_kontakt
            WHERE TRUE and (kd.rok_kal,kd.mc_kal) between (:a_rokKal,:a_mcKal) and (:b_rokKal,:b_mcKal)
            			";
      if (order.ToString() == "2")
      {
        // Zero-padding the side number to 10 places makes "7" sort before "12".
        so = @" order by lpad(su.nr_boczny,10,'0'),kg.grupa, kd.numer ";
        TOrder = Tabl(22);
        TKumul = Tabl(30, 0);
      }
      else
      {
        if (order.ToString() == "3")
        {
          so = @" order by pr.nazwisko,pr.imie, su.rodz_paliwa ,kg.grupa, kd.numer ";
          TOrder = Tabl(23);
          TKumul = Tabl(30, 0);
        }
        else
        {
          // Any order value other than "2" or "3" uses group and card number.
          so = @" order by kg.grupa, kd.numer ";
          TOrder = Tabl(0);
          TKumul = Tabl(3, 0);
        }
      }
      s1 += so;
      if (WarSelekt != "")
      {
        // The query text has only one uppercase WHERE, so the filter goes in before TRUE, joined
        // with AND.
        s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
      }
      SqlSetCommand(s1);
      // These four values fill the :a_ and :b_ period bounds in the query text.
      SqlAddParameter("a_rokKal", rokKala);
      SqlAddParameter("a_mcKal", mcKala);
      SqlAddParameter("b_rokKal", rokKalb);
      SqlAddParameter("b_mcKal", mcKalb);
      SqlOpenQuery(0);
    }
  }
}

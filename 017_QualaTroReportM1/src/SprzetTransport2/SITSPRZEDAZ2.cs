/*
 * Loads the company header row and then opens the road-card report query for a range of calendar
 * months. Each row is one road card, carrying its hours, fuel use and fuel value, a wage amount
 * and the equipment amount. A90 works mostly through inherited state. It reads the sort choice,
 * selection condition, period bounds and rate from inherited members, and it sets TFirma, s1, so,
 * TOrder and TKumul. It leaves the result open on query index 0.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITSPRZEDAZ2 : ReportBase
    {
        private object bf;
        private object bg;
        private object s_godz_pos1;
        private object s_godz_posn1;
        private object s_godz_wynagr1;
        private object s_godzf_inn1;
        private object s_godzf_pos1;
        private object s_godzf1;
        private object s_pal_war1;
        private object s_pal21;
        private object s_paldod1;
        private object s_sprz_obl1;
        private object s_sprz1;
        private object s_wynagr1;
        public void A90()
        {
            // The header query runs first on index 0 and its row is read into TFirma. The report
            // query at the end reopens the same index, so this order must be kept.
            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ", 0);
            SqlOpenQuery(0, null);
            this.TFirma = (object[]) ReadSelect(0);
            // The inner query x gives one row per road card, with its group, vehicle and the net
            // fuel per tank (start + tanked - end - returned). The outer query sums the spec lines
            // by c_ind into EF, PO and other hours. When both sr_zuz_pal and mileage are nonzero,
            // sr_zuz_obl is per 100 km: fuel 50, extra 10, mileage 200 gives (50-10)/200*100 = 20.
            // Otherwise, with a nonzero hourly norm and effective hours, it is fuel per effective
            // hour. If neither holds, it is 0. Fuel value uses the price for each fuel type in the
            // card's calendar month, and unknown types count as 0.
            this.s1 = "\r\n            select x.grupa,\r\n            \t  x.numer,\r\n            \t  x.dzien,\r\n            \t  x.nr_rejestracyjny,\r\n            \t  x.nr_boczny_opis,\r\n            \t  x.rodz_paliwa1,\r\n            \t  coalesce(x.godz_efektywnych,0.0),\r\n            \t  coalesce(x.godz_postoju_platnego,0.0),\r\n            \t  coalesce((select sum(ilosc) from zallelor_karty_drogowe_spec where id_zallelor_karty_drogowe=x.id and c_ind='EF'),0.0) as godz_efekt_f,\r\n            \t  coalesce((select sum(ilosc) from zallelor_karty_drogowe_spec where id_zallelor_karty_drogowe=x.id and c_ind='PO'),0.0) as godz_postoj_f,\r\n            \t  coalesce((select sum(ilosc) from zallelor_karty_drogowe_spec where id_zallelor_karty_drogowe=x.id and c_ind<>'EF' and c_ind<>'PO'),0.0) as godz_inne_f,\t  coalesce(x.przebieg_ogolem,0),\r\n            \t  coalesce(x.paliwo1,0),\r\n            \t  coalesce(x.paliwo2,0),\r\n                      zallelor_karty_drogowe_dodpal1(x.id),\r\n            \t coalesce( case when x.sr_zuz_pal<>0.0 and x.przebieg_ogolem<>0.0 then ((x.paliwo1-(select zallelor_karty_drogowe_dodpal1(x.id)))/coalesce(x.przebieg_ogolem,1)*100\r\n            \t\t)\r\n            \t\twhen x.sr_zuz_pal_godz<>0.0 and x.godz_efektywnych <> 0.0 then ( ((x.paliwo1-coalesce((select zallelor_karty_drogowe_dodpal1(x.id)),0))/x.godz_efektywnych)\r\n            \t\t)\r\n            \t\telse null end,0) as sr_zuz_obl,\r\n            \t  coalesce(x.sr_zuz_nor,0),\r\n            \t  coalesce(round(x.paliwo1*\r\n                  ( select case when x.rodz_paliwa1 ='ON'  then cena_on\r\n                                       when x.rodz_paliwa1 ='ET'  then cena_et\r\n                                       when x.rodz_paliwa1 ='GAZ' then cena_lpg\r\n                                       else 0.0\r\n                                  end\r\n                           from zallelor_slpaliwo where (rok,mc)=(x.rokKal,x.mcKal)\r\n                         )  +\r\n            \t   x.paliwo2*\r\n                  ( select case when x.rodz_paliwa2 ='ON'  then cena_on\r\n                                       when x.rodz_paliwa2 ='ET'  then cena_et\r\n                                       when x.rodz_paliwa2 ='GAZ' then cena_lpg\r\n                                       else 0.0\r\n                                  end\r\n                           from zallelor_slpaliwo where (rok,mc)=(x.rokKal,x.mcKal)\r\n                         ),2),0) as wart_pal,\r\n            \tcoalesce(case when :_stawka::numeric is null then\r\n                   round(((select budzet.zgk_stawka('P'::text,x.id_ka_perso::text,x.rokKal::smallint,x.mcKal::smallint))*(extract (epoch from godz_ilosc)/3600)::numeric),2)\r\n                 else  round(((:_stawka::numeric)*(extract (epoch from godz_ilosc)/3600)::numeric),2)  end,0) as plan_sprz_wynagr_pal,\r\n                   coalesce((select round(sum(ilosc*cena1),2) from zallelor_karty_drogowe_spec where id_zallelor_karty_drogowe=x.id),0) as sprz,\r\n            \t  lpad(x.nr_boczny,30,' '),\r\n            \t  coalesce(((extract (epoch from godz_ilosc)/3600)::numeric(12,2)),0) as godz_ilosc,\r\n            \t  coalesce(x.godz_postoju_bezplatnego,0)\r\n            \tfrom (\r\n            select\r\n            initcap(kg.grupa) as grupa,\r\n                   kd.numer,\r\n                   extract(day from kd.data)::integer as dzien,\r\n                   su.nr_rejestracyjny,\r\n                   ' '||su.nr_boczny||'   '||initcap(su.opis) as nr_boczny_opis,\r\n                   su.rodz_paliwa as rodz_paliwa1,\r\n            \t  su.rodz_paliwa2 as rodz_paliwa2,\r\n                   (extract( epoch from kd.godz_efektywnych)/3600)::numeric(12,2) as godz_efektywnych,\r\n                   (extract( epoch from kd.godz_postoju_platnego)/3600)::numeric(12,2) as godz_postoju_platnego,\r\n                   (extract( epoch from kd.godz_postoju_bezplatnego)/3600)::numeric(12,2) as godz_postoju_bezplatnego,\r\n                    kd.id,\r\n            \t   pr.id as id_ka_perso,\r\n            \t   godz_ilosc,\r\n            \t(SELECT cena_efekt\r\n            \t\t\t\tFROM zallelor_cennik\r\n            \t\t\t\tWHERE  coalesce(id_kontr_perso =kd.id_kontr_perso,true) and coalesce(id_zallelor_slurz=kd.id_zallelor_slurz,true) and\r\n            \t\t\tcoalesce(id_zallelor_slurz2=kd.id_zallelor_slurz2,true) and coalesce(rozn_dn=kd.rozn_dn,true) limit 1) as cena_efekt,\r\n            \t(SELECT cena_postoj\r\n            \t\t\t\tFROM zallelor_cennik\r\n            \t\t\t\tWHERE coalesce(id_kontr_perso = kd.id_kontr_perso,true) and coalesce(id_zallelor_slurz=kd.id_zallelor_slurz,true) and\r\n            \t\t\tcoalesce(id_zallelor_slurz2=kd.id_zallelor_slurz2,true) and coalesce(rozn_dn=kd.rozn_dn,true) limit 1) as cena_postoj,\r\n                  kd.przebieg_ogolem,\r\n                  coalesce(kd.paliwo_poczatek,0.0)+coalesce(kd.paliwo_tankowane,0.0)-coalesce(kd.paliwo_koniec,0.0)-coalesce(kd.paliwo_zdane,0.0) as paliwo1,\r\n                  coalesce(kd.paliwo_og_poczatek,0.0)+coalesce(kd.paliwo_og_tankowane,0.0)-coalesce(kd.paliwo_og_koniec,0.0)-coalesce(kd.paliwo_og_zdane,0.0) as paliwo2,\r\n            \t case when su.sr_zuz_pal<>0.0 then su.sr_zuz_pal else su.sr_zuz_pal_godz end as sr_zuz_nor,\r\n            \t coalesce(su.sr_zuz_pal,0.0) as sr_zuz_pal,\r\n                  coalesce(su.sr_zuz_pal_godz,0.0) as sr_zuz_pal_godz,\r\n            \t kd.rok_kal as rokKal,\r\n            \t kd.mc_kal as mcKal,\r\n                  su.nr_boczny\r\n            from zallelor_karty_drogowe kd\r\n            join zallelor_karty_grupy   kg on kg.id=kd.id_zallelor_karty_grupy\r\n            join zallelor_slurz         su on su.id=kd.id_zallelor_slurz\r\n            left join ka_perso          pr on kd.id_ka_perso=pr.id\r\n            left join kontr_os_kontakt kok on kok.id=kd.id_kontr_os_kontakt\r\n            WHERE TRUE and (kd.rok_kal,kd.mc_kal) between (:a_rokKal,:a_mcKal) and (:b_rokKal,:b_mcKal) ) x\r\n            \t\t\t";
            // Only the exact string "2" selects side-number order. Any other value, including
            // empty, falls through to group order.
            if (this.order == "2")
            {
                // Padding to 10 with '0' makes all-digit side numbers sort by value: '9' becomes
                // '0000000009' and sorts before '0000000010'.
                this.so = " order by lpad(nr_boczny,10,'0'),grupa, numer ";
                // 20 is the zero-based position of the space-padded side number in the select
                // list.
                this.TOrder = Tabl(new object[1]
            {
               20
            });
                this.TKumul = Tabl(new object[2]
            {
               30,
               0
            });
            }
            else
            {
                this.so = " order by grupa, numer ";
                // 0 is the zero-based position of grupa in the select list.
                this.TOrder = Tabl(new object[1]
            {
               0
            });
                this.TKumul = Tabl(new object[2]
            {
               3,
               0
            });
            }
            // The ORDER BY goes after the closing ") x", so it sorts the outer rows, and nr_boczny
            // and grupa resolve to the subquery's columns.
            this.s1 = this.s1 + this.so;
            if (this.WarSelekt != "")
            {
                // The condition is inserted right after the keyword and joined with AND, so the
                // existing filters still apply. Uppercase WHERE appears in the two price
                // subqueries as well as in the outer period filter.
                this.s1 = Replace(this.s1, "WHERE", "WHERE " + this.WarSelekt + " AND ");
            }
            SqlSetCommand(this.s1);
            // The (year, month) pairs compare row-wise: year first, and month only when the years
            // are equal. A range from month 11 of one year to month 2 of the next therefore covers
            // months 11, 12, 1 and 2.
            SqlAddParameter("a_rokKal", this.rokKala);
            SqlAddParameter("a_mcKal", this.mcKala);
            SqlAddParameter("b_rokKal", this.rokKalb);
            SqlAddParameter("b_mcKal", this.mcKalb);
            // If _stawka reaches the query as null, the wage uses the per-person, per-month rate
            // from budzet.zgk_stawka. Otherwise it uses this fixed rate. In both cases the rate is
            // multiplied by godz_ilosc in hours: a rate of 25 and an interval of 2h30m (9000 s /
            // 3600 = 2.5) give 62.50.
            SqlAddParameterT<decimal>("_stawka", this.stawka);
            // Opens the report on index 0 and keeps it open for reading, which replaces the header
            // query opened earlier on that index.
            SqlOpenQuery(0, null);
        }
    }
}

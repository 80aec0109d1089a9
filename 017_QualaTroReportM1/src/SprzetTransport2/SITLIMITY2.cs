/*
 * Prepares a vehicle mileage and fuel control listing. A90 reads the company header row, then
 * builds and opens a parameterised query over trip cards whose calendar (year, month) falls
 * between the a and b bounds. A91 sets the report title, the period and the two column header
 * rows. For each card the query works out whether the odometer carries on from the previous month,
 * the normative fuel use and the fuel balance.
 */
using System;
using System.Linq;
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Report.M1.SprzetTransport2 {
    public partial class SITLIMITY2 : ReportBase {
        /// <summary>
        /// Untyped report fields; of these, only mcp is assigned in the code here, to the month
        /// before mcKala.
        /// </summary>
        dynamic il_blad1, il_blad2, mcp, nr_boczny, nr_rejestr, s_nzuz2, s_prz2, stan_pal, stan_pop;

        public void A90() {
            // The company row is read into TFirma before s1 takes over the command, so the header
            // data is held apart from the main result.
            this.SqlSetCommand(@"SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ");
            this.SqlOpenQuery();
            this.TFirma = this.ReadSelect();

            // stan_licznika_po_pop_okr takes the highest stan_licznika_po the same vehicle had in
            // the month before a_mcKal (month 1 of year Y maps to month 12 of Y-1). It shows that
            // reading only when it differs from stan_licznika_przed, else 0. zuzycie_norma adds an
            // hourly and a per-100 km norm: sr_zuz_pal_godz 2 with godz_efektywnych 01:30 gives
            // 2*5400/3600 = 3.00, and sr_zuz_pal 8 over 250 km gives 20.00, plus
            // zallelor_karty_drogowe_dodpal1. paliwo1 is start plus refuelled minus end minus
            // returned fuel.
            s1 = (@"
            select
                   lpad(su.nr_boczny,10,' ') as nr_boczny,
                   su.nr_rejestracyjny||'   '||initcap(su.opis),
                   kd.data,
                   initcap(kg.grupa) as gr_rap,
                   kd.numer,
                   pr.nr_prac,
                   case when coalesce(kok.nazwisko,'')<>'' then 'F  ' else kd.zlepr_perso||'  ' end||initcap(coalesce(pr.nazwisko,kok.nazwisko,'')||'  '||coalesce(pr.imie,kok.imie,'')) as nazwisko_imie,
                 coalesce(  case when
                             coalesce(( select stan_licznika_po
                                        from  zallelor_karty_drogowe
                                        where id_zallelor_slurz=kd.id_zallelor_slurz and (rok_kal,mc_kal) =(case when :a_mcKal=1 then :a_rokKal-1 else :a_rokKal end,case when :a_mcKal=1 then 12 else :a_mcKal-1 end)
                                         order by stan_licznika_po desc
                                        limit 1
                                      ),stan_licznika_przed)<>stan_licznika_przed
                        then
                             coalesce(( select stan_licznika_po
                                        from  zallelor_karty_drogowe
                                        where id_zallelor_slurz=kd.id_zallelor_slurz and (rok_kal,mc_kal) = (case when :a_mcKal=1 then :a_rokKal-1 else :a_rokKal end,case when :a_mcKal=1 then 12 else :a_mcKal-1 end)
                                        order by stan_licznika_po desc
                                        limit 1
                                      ),stan_licznika_przed)
                        else null::int
                   end,0)::text as stan_licznika_po_pop_okr,
                   coalesce(stan_licznika_przed,0),
                   coalesce(stan_licznika_po,0),
                   coalesce(kd.przebieg_ogolem::int,0),
                   su.rodz_paliwa as rodz_paliwa1,
                   round( coalesce(su.sr_zuz_pal_godz* ((extract (epoch from coalesce(kd.godz_efektywnych,'00:00')))/3600.0),0.0)::decimal,2) +  round(coalesce(su.sr_zuz_pal*kd.przebieg_ogolem/100,0.0),2) + zallelor_karty_drogowe_dodpal1(kd.id) as zuzycie_norma,
                   coalesce(kd.paliwo_poczatek,0.0)+coalesce(kd.paliwo_tankowane,0.0)-coalesce(kd.paliwo_koniec,0.0)-coalesce(kd.paliwo_zdane,0.0) as paliwo1,
                   zallelor_karty_drogowe_przepal1(kd.id),
                   coalesce(kd.paliwo_poczatek,0.0) as pal_poczatek,
                   coalesce(kd.paliwo_koniec,0.0) as pal_koniec,
                   coalesce(kd.paliwo_og_poczatek,0.0)+coalesce(kd.paliwo_og_tankowane,0.0)-coalesce(kd.paliwo_og_koniec,0.0)-coalesce(kd.paliwo_og_zdane,0.0) as paliwo2,
                   zallelor_karty_drogowe_przepal2(kd.id)
            from zallelor_karty_drogowe kd
            join zallelor_karty_grupy   kg on kg.id=kd.id_zallelor_karty_grupy
            join zallelor_slurz         su on su.id=kd.id_zallelor_slurz
            left join ka_perso          pr on kd.id_ka_perso=pr.id
            left join kontr_os_kontakt kok on kok.id=kd.id_kontr_os_kontakt
            WHERE (kd.rok_kal,kd.mc_kal) between (:a_rokKal,:a_mcKal) and (:b_rokKal,:b_mcKal)
            order by lpad(nr_boczny,10,'0'),kd.data,kd.numer,kd.godz_od,kd.stan_licznika_przed,kd.stan_licznika_po
			");
            this.TOrder = this.Tabl(0);
            this.TKumul = this.Tabl(10, 0);
            // String.Replace is case-sensitive, so only the uppercase outer WHERE takes the extra
            // filter. The lowercase where in the subqueries is left alone. The filter is ANDed in
            // front of the period condition.
            if (WarSelekt != "") {
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }
            // Gives the same previous-month rollover in C# that the SQL CASE applies to a_mcKal.
            if (mcKala == 1) {
                rokp = rokKala - 1;
                mcp = 12;
            }
            else {
                rokp = rokKala;
                mcp = mcKala - 1;
            }

            // Each named parameter is bound once but used several times in the SQL, both in the
            // outer range and in both previous-month subqueries.
            this.SqlSetCommand(s1);
            this.SqlAddParameter("a_rokKal", rokKala);
            this.SqlAddParameter("a_mcKal", mcKala);
            this.SqlAddParameter("b_rokKal", rokKalb);
            this.SqlAddParameter("b_mcKal", mcKalb);
            this.SqlOpenQuery();
        }

        public void A91() {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie kontrolne przebiegu SiT";
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
            raport_selekcja = true;
            // The common page header comes from NAGLOWEK0 after the title and period fields have
            // been set.
            RunAlgor("NAGLOWEK0", 0);
            // Both header sets keep the p21/p22 row tags and fifteen cells each. They differ only
            // in the two columns after Przebieg: start and end fuel when druk_paliwo is set,
            // otherwise fuel type and norm.
            if (druk_paliwo) {
                DruP(new string[] { "p21", " Nr  ", " Data ", "Gr.", "Nr", "  Nr ", "Nazwisko imie", "Licznik", "Licznik", "Przebieg", "Paliwo", "Paliwo", "Zużycie", "Przepał", "B" });
                DruP(new string[] { "p22", "bocz.", "Nr rejestr.", "   ", "  ", "prac.", "             ", " przed ", "   po  ", "  km    ", "pocz. ", "koniec", "paliwa ", "       ", " " });
            }
            else {
                DruP(new string[] { "p21", " Nr  ", " Data ", "Gr.", "Nr", "  Nr ", "Nazwisko imie", "Licznik", "Licznik", "Przebieg", "Rodz", "Norma  ", "Zużycie", "Przepał", "B" });
                DruP(new string[] { "p22", "bocz.", "Nr rejestr.", "   ", "  ", "prac.", "             ", " przed ", "   po  ", "  km    ", "pal.", "Zużycia", "paliwa ", "       ", " " });
            }
        }
    }
}

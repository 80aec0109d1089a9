/*
 * Loads report data in two queries: A90 first reads company header fields into TFirma, then
 * builds, filters, parameterises and opens the main query over road-card specification lines for a
 * range of calendar months.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZleceniaWarsztatowe
{
    public partial class XXSITOPERATOR2: ReportBase
    {
        private dynamic s_wart2;

        public void A90()
        {
            //------------------ Firma -------------
            SqlSetCommand(@"SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ");
            SqlOpenQuery();
            // The company row is read before the command is replaced by the main query.
            TFirma = ReadSelect();
            //------------------ Zlecenia  -----------------
            s1 = @"
            select
                   lpad(pr.nr_prac,6,' '),
                   initcap(pr.nazwisko||'  '||pr.imie) as nazwisko_imie,
                   kd.data,
                   initcap(kg.grupa) as gr_rap,
                   kd.numer,
                   lpad(su.nr_boczny,5,' ') as nr_boczny,
                   su.nr_rejestracyjny||'   '||initcap(su.opis),
                   ks.ilosc,
                   ks.cena1,
                   round(ks.ilosc*ks.cena1,2) as wart,
                   substring(initcap(pr.nazwisko||'  '||pr.imie),1,10) as nazwisko_imie2
            from zallelor_karty_drogowe_spec ks
            join zallelor_karty_drogowe kd on kd.id=ks.id_zallelor_karty_drogowe
            join zallelor_karty_grupy   kg on kg.id=kd.id_zallelor_karty_grupy
            join zallelor_slurz         su on su.id=kd.id_zallelor_slurz
            join ka_perso          pr on kd.id_ka_perso=pr.id
            WHERE (kd.rok_kal,kd.mc_kal) between (:a_rokKal,:a_mcKal) and (:b_rokKal,:b_mcKal)
            order by nazwisko_imie2,nr_prac,kd.data,kd.stan_licznika_przed,kd.stan_licznika_po
            			";

            //--------------------- Order ------------------
            TOrder = Tabl(0);

            //-------------------  Kumulacja -----------------
            TKumul = Tabl(16, 0);

            // Replace is case-sensitive, so only the single uppercase WHERE matches; e.g. "x=1"
            // gives "WHERE x=1 AND (kd.rok_kal,...".
            if (WarSelekt != "")
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            SqlSetCommand(s1);

            //---------------------- Parametry SELECTa  ------------
            SqlAddParameter("a_rokKal", rokKala);
            SqlAddParameter("a_mcKal", mcKala);
            // The pair comparison is row-wise, so 2023/11 to 2024/02 also takes 2023/12 and
            // 2024/01.
            SqlAddParameter("b_rokKal", rokKalb);
            SqlAddParameter("b_mcKal", mcKalb);

            // Rows come sorted by the ten-character name prefix, then employee number, date and
            // odometer readings.
            SqlOpenQuery();
        }
    }
}

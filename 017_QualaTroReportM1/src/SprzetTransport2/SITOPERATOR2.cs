/*
 * Builds a monthly report of operator hours from road-card rows in a calendar year and month
 * range. A00 is the entry point. It calls RunAlgor and Header with 90 and 91, the numbers in the
 * names of A90 and A91. A90 loads the company record into TFirma and opens the detail query. A91
 * sets the report title, the month range and the two column-header lines. A00 then resets the
 * running fields and passes TOrder and TKumul to SqlSorti, then prints line p02 with s_ilosc2 and
 * s_wart2.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITOPERATOR2 : ReportBase
    {
        dynamic s_wart2;

        public void A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ");                    SqlOpenQuery();
            TFirma = (Object[])ReadSelect(); // dane o firmie

            // Amounts are rounded to 2 places per row before printing. nazwisko_imie2 is the name
            // cut and padded to exactly 20 characters, and it is the first sort key, so rows come
            // grouped by person, then by number, date and counter readings.
            s1 = "\r\n            select\r\n                   lpad(coalesce(pr.nr_prac,pr.nr_zlec,k.skrot,''),6,' ') as nr_prac,"+
                "\r\n                   case when coalesce(kok.nazwisko,'')<>'' then 'F  ' else kd.zlepr_perso||'  ' end||initcap(coalesce(pr.nazwisko,kok.nazwisko,'')||'  '||coalesce(pr.imie,kok.imie,'')) as nazwisko_imie,"+
                "\r\n                   kd.data,"+
                "\r\n                   initcap(kg.grupa) as gr_rap,"+
                "\r\n                   kd.numer,"+
                "\r\n                   lpad(su.nr_boczny,10,' ') as nr_boczny,"+
                "\r\n                   su.nr_rejestracyjny||'   '||initcap(su.opis),"+
                "\r\n                   coalesce(ks.ilosc,0),"+
                "\r\n                   coalesce(ks.cena1,0),"+
                "\r\n                   coalesce(round(ks.ilosc*ks.cena1,2),0) as wart,"+
                "\r\n                   rpad(substring(initcap(coalesce(pr.nazwisko,kok.nazwisko,'')||'  '||coalesce(pr.imie,kok.imie,'')||'          '),1,20),20,' ') as nazwisko_imie2,"+
                "\r\n            \t  ks.c_ind,"+
          		"\r\n            \t  trim(to_char(ks.ilosc,'FM999 999 999 990.0999'))"+
                "\r\n            from zallelor_karty_drogowe_spec ks"+
                "\r\n            join zallelor_karty_drogowe kd on kd.id=ks.id_zallelor_karty_drogowe"+
                "\r\n            join zallelor_karty_grupy   kg on kg.id=kd.id_zallelor_karty_grupy"+
                "\r\n            join zallelor_slurz         su on su.id=kd.id_zallelor_slurz"+
                "\r\n            left join ka_perso          pr on kd.id_ka_perso=pr.id"+
                "\r\n            left join kontr_os_kontakt kok on kok.id=kd.id_kontr_os_kontakt"+
                "\r\n            left join kontr k on k.id=kok.id_kontr"+
                "\r\n            WHERE (kd.rok_kal,kd.mc_kal) between (:a_rokKal,:a_mcKal) and (:b_rokKal,:b_mcKal)"+
                "\r\n            order by nazwisko_imie2,nr_prac,kd.data,kd.stan_licznika_przed,kd.stan_licznika_po"+
                "\r\n            \t\t\t";

            TOrder = Tabl(10);
            TKumul = Tabl(26);

// Inserts the user's selection condition ahead of the month range, joined with AND, by replacing
// the query's single WHERE keyword.
if(WarSelekt != "")s1 = s1.Replace("WHERE","WHERE "+WarSelekt+" AND ");

            SqlSetCommand(s1);
            // The range is compared as (year, month) pairs, year first. From month 11 of one year
            // to month 2 of the next, month 12 of the first year passes even though 12 is above 2.
            SqlAddParameter("a_rokKal",rokKala); SqlAddParameter("a_mcKal",mcKala);
            SqlAddParameter("b_rokKal",rokKalb); SqlAddParameter("b_mcKal",mcKalb);

            SqlOpenQuery();
        }
        public void A91()
        {
        	raport_strona = true; // czy strona najpierw pisze sobie 1
        	raport_move = true; // czy strona jest mozliwa do przesuwania w dgw
        	raport_nazwa = "Zestawienie godzin efektywnych operatora SiT";
        	// The title shows both ends of the range, each formatted by MiesiacRok.
        	raport_nazwa_rm1 = MiesiacRok(mcKala,rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
        	raport_selekcja = true;
        	
            RunAlgor("NAGLOWEK0");

        	// p21 and p22 together form the two-line column header.
        	DruP("p21","  Nr     ","Data","Gr.","Nr","Nr    ","Nr rejestracyjny","Rodz.","Ilość","Cena","Wartość");
            DruP("p22","pra./zle.","    ","   ","  ","boczny","      Marka         ","godz ","godz."," zł."," netto ");
        }
        public void A00()
        {
            // syntet keeps its value only when the variable is set and not empty; Coalesce then
            // turns a null into false.
            syntet = IsVarNoEmpty("syntet")? syntet : false;
            syntet = Coalesce(syntet,false);

            selekcja = true;

            RunAlgor(raportShort,90);
            Header(raportShort,91);

            nr_prac = "><><";
            nazwisko = "";
            // The counters and totals start at zero, so a rerun does not carry over earlier
            // totals.
            s_ilosc1 = decimal.Zero; s_wart1 = decimal.Zero; s_ilosc2 = decimal.Zero; s_wart2 = decimal.Zero;

            SqlSorti("t",TOrder,TKumul);
            DruP("p02","","","","","","","",s_ilosc2,"",s_wart2);
            
        }
    }
}

/*
 * Builds an analytic sales report in two steps. A90 first reads the company header row into
 * TFirma, then opens a line-level query over a calendar-month and ledger range, optionally
 * narrowed by WarSelekt. A91 sets the report title and flags, runs the NAGLOWEK1 algorithm and
 * prints two rows of column headings. Both methods use the shared period fields rokKala, mcKala,
 * rokKalb and mcKalb.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASR02 : ReportBase
    {
        public void A90()
        {
            this.SqlSetCommand( "SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            this.SqlOpenQuery();
            this.TFirma = (object[])ReadSelect();
            // Where jmiar2 is set, the values are priced on ilosc_przel instead of ilosc. A null
            // k_ amount or cena0 counts as 0. rpad both pads and truncates, so opera keeps one
            // character, and lpad turns numer 42 into "00042". This keeps the text sort in numeric
            // order. The row-value BETWEEN compares year, then month, then ksiegi, so (2023,12,x)
            // falls inside (2023,11,a)..(2024,1,b).
            s1 =
    @"
                   select
                          opera,
                          rejestr,
                          magazyn,
                          typdo,
                          numer,
                          data,
                          indek,
                          nazwa,
                          jmiar,
                          ilosc,
                          round(coalesce(cena0,0.0)*ilosc,2) as wart0,
                          case when jmiar2 is not null then round(cena1*ilosc_przel,2)  else round(cena1*ilosc,2) end as wart1,
                          pr_rabatu,
                          case when jmiar2 is not null then round(cena2n*ilosc_przel,2) else round(cena2n*ilosc,2) end +coalesce(k_cena1,0) as wart2n,
                          st_vat,
                          case when jmiar2 is not null then round(cena2b*ilosc_przel,2) else round(cena2b*ilosc,2) end+coalesce(k_vat,0)+coalesce(k_cena1,0)+coalesce(k_cena2,0) as wart2b,
                          nr_faktury,
                          rodzaj,
                          d_dowodu,
                          coalesce(naz_odb,naz_kon)||' '||coalesce(konto,' ') as naz_ok,
                          nr_akwiz,
                          rpad(opera,1,'0')||rpad(rejestr,4,'0')||rpad(magazyn,4,'0')||rpad(typdo,5,'0')||lpad(numer::text,5,'0') as sort,
			blok_raport,
			spzap,
			nr_paragonu
                   from v_mg_obroty_analiza
                   WHERE (spr_rok_kal,spr_mc_kal,spr_ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib)
                   ORDER BY sort,lporz
			";
            // WarSelekt is placed straight after WHERE and followed by AND, so the period range
            // still applies.
            if (WarSelekt != "")
            {
             s1=(Replace(s1, "WHERE", "WHERE "+WarSelekt+ " AND "));
            }
            SqlSetCommand(s1);
            // Each name matches a colon placeholder in s1.
            SqlAddParameter("a_rok", rokKala);
            SqlAddParameter("a_mc", mcKala);
            SqlAddParameter("b_rok", rokKalb);
            SqlAddParameter("b_mc", mcKalb);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);
            // The rows are opened but not read here.
            SqlOpenQuery();
        }
        public void A91()
        {
            this.raport_strona=true;
            this.raport_move=true;
            this.raport_nazwa="Raport sprzedaży - Analitycznie";
            this.raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            this.raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
            this.raport_selekcja=true;
            // NAGLOWEK1 runs only after the title, month names and raport_selekcja are set.
            // selekcja is cleared afterwards.
            this.RunAlgor( "NAGLOWEK1");
            this.selekcja=false;
            // The first entry tags the row. The remaining captions line up by position with those
            // of p22, so each column gets a two-line heading.
            this.DruP(new string[] {
                "p21"
                , "O"
                , "Rej"
                , "Mg"
                , " Dowód "
                , "Nr velsavik"
                , "Data velsavik."
                , "Indeks    "
                , "Nazwa asortymentu"
                , "Jm "
                , "Ilość"
                , "W. zakup/prod"
                , " W. sprzedaż  "
                , "  %  "
                , " W. sprzedaż  "
                , "%"
                , "W. sprzedaży"});
            this.DruP(new string[] {
                "p22"
                , " "
                , "   "
                , "  "
                , "Fak/Kor"
                , "Nr fak"
                , "Data fak."
                , "Kontrahent"
                , "                 "
                , "AKW"
                , "     "
                , "    netto    "
                , "netto bez rab."
                , "rabat"
                , "netto z rabat."
                , "V"
                , "brutto"});
        }
    }
}

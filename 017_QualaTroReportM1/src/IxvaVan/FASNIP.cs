/*
 * Builds a sales report of invoices grouped by contractor tax number (NIP) over a calendar-period
 * range. A90 assembles and runs the query, optionally narrowed by the WarSelekt condition, and
 * binds the range bounds from the inherited period fields. A91 sets the report title, the
 * month-year range, and the two-line column header. Both rely on state inherited from ReportBase,
 * such as the query text s1 and the range values.
 */
using System;
using System.Drawing.Printing;
using QualaTro.Algor;
namespace QualaTro.Report.M1.IxvaVan {
  public partial class FASNIP:ReportBase {
    private dynamic r_b;
    private dynamic r_n;
    private dynamic r_v;
    /// <summary>
    /// Opens the query whose rows feed the report body, one row per invoice line group with its
    /// net, VAT and gross amounts.
    /// </summary>
    public void A90() {
      // Quantity is ilosc_przel when jmiar2 is set, otherwise ilosc. For net-priced rows ('N'),
      // VAT is rounded per line. For gross-priced rows, VAT is extracted as gross*rate/(rate+100):
      // gross 123 at 23% gives 123*23/123 = 23 VAT and 100 net. The k_* sums are coalesced to 0,
      // so missing corrections add nothing.
      s1=@"
                   select
            			nip,
            			naz_kon,
            			lpad(coalesce(rejestr),4,' '),
            			rodzaj,
            			nr_faktury,
            			d_dowodu,
            			term_p,
            			d_vat,
            			spzap,
                         	case when netto_brutto = 'N' then
            				sum(case when jmiar2 is not null then round(cena2n*ilosc_przel,2) else round(cena2n*ilosc,2) end)
            			else
            				sum(case when jmiar2 is not null then round(cena2b*ilosc_przel,2) else round(cena2b*ilosc,2) end) -
            				sum(case when jmiar2 is not null then round(cena2b*ilosc_przel,2)* COALESCE(st_vat_n, 0.00) / (COALESCE(st_vat_n, 0.00) + 100.0)
            							  else round(cena2b*ilosc,2)* COALESCE(st_vat_n, 0.00) / (COALESCE(st_vat_n, 0.00) + 100.0) end)
            			end+coalesce(sum(k_cena1),0) as wart2n,
                          st_vat,
            			case when netto_brutto = 'N' then
            				sum(case when jmiar2 is not null then round(round(cena2n*ilosc_przel,2)*st_vat_n/100.,2)  else round(round(cena2n*ilosc,2)*st_vat_n/100.,2) end)
            			else
            				sum(case when jmiar2 is not null then round(cena2b*ilosc_przel,2)* COALESCE(st_vat_n, 0.00) / (COALESCE(st_vat_n, 0.00) + 100.0)
            							  else round(cena2b*ilosc,2)* COALESCE(st_vat_n, 0.00) / (COALESCE(st_vat_n, 0.00) + 100.0) end)
            			end+coalesce(sum(k_vat),0)  as kw_vat,
            			case when netto_brutto = 'N' then
            				sum(case when jmiar2 is not null then round(cena2n*ilosc_przel,2) else round(cena2n*ilosc,2) end) +
            				sum(case when jmiar2 is not null then round(round(cena2n*ilosc_przel,2)*st_vat_n/100.,2)  else round(round(cena2n*ilosc,2)*st_vat_n/100.,2) end)
            			else
            				sum(case when jmiar2 is not null then round(cena2b*ilosc_przel,2) else round(cena2b*ilosc,2) end)
            			end+coalesce(sum(k_cena1),0)+coalesce(sum(k_vat),0)+coalesce(sum(k_cena2),0)  as wart2b,
            			zlec,
            			blok_raport,
            			spzap,
            			nr_paragonu,
            			lpad(nip,15,'0')||lpad(coalesce(rejestr),4,' ')||lpad(trim(nr_faktury::text),6,'0') as sort,
                           spr_opis
                   from v_mg_obroty_analiza
                   WHERE ((spr_rok_kal,spr_mc_kal,spr_ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib) )
                         and (coalesce(rejestr,'')<>'' or substr(typdo,1,3)='WZK') and ( opera='2' or opera='U' )
                   GROUP BY rej_nazwa,rejestr,rodzaj,netto_brutto,nr_faktury,d_dowodu,term_p,d_vat,spzap,nip,naz_kon,lpad(lporz::text,5,'0'),st_vat,zlec, blok_raport, nr_paragonu ,
                             spr_opis,spr_rok_kal,spr_mc_kal
                   ORDER BY lpad(nip,15,'0'),lpad(coalesce(rejestr),4,' '),lpad(trim(nr_faktury::text),6,'0'),spr_rok_kal,spr_mc_kal
            	";
      // The extra condition is spliced in right after WHERE and joined with AND, so it must be a
      // complete boolean SQL expression.
      if(WarSelekt!="") {
        s1=s1.Replace("WHERE","WHERE "+WarSelekt+" AND ");
      }
      // The bounds compare (year, month, book) as tuples, so the range runs in that order of
      // significance.
      SqlSetCommand(s1);
      SqlAddParameter("a_rok",rokKala);
      SqlAddParameter("a_mc",mcKala);
      SqlAddParameter("b_rok",rokKalb);
      SqlAddParameter("b_mc",mcKalb);
      SqlAddParameter("ksiegia",ksiegia);
      SqlAddParameter("ksiegib",ksiegib);
      SqlOpenQuery();
    }
    /// <summary>
    /// Prepares the report heading. It must run before the body is printed so the title and range
    /// appear on the page.
    /// </summary>
    public void A91() {
      raport_strona=true;
      raport_move=true;
      raport_nazwa="Raport sprzedaży - Faktury wg kontrahentów";
      raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
      raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
      raport_selekcja = true;
      RunAlgor("NAGLOWEK0");
      selekcja = false;
      // The p21 and p22 lines print as one two-row header, and each p22 text completes the p21
      // column above it, e.g. "Numer" over "fakt.".
      DruP("p21", "Lp", "NIP", "Kontrahent", "Rej.", "F", "Numer  ", "Data   ", "Termin   ", "Data", "Sp.", "Wartość", " % ", "Kwota", "Wartość ");
      DruP("p22", "  ", "   ", "          ", "    ", "K", "fakt.", "faktury", "płatności", "vat ", "zap", "netto", "vat", "vat  ", "brutto");
    }
  }
}

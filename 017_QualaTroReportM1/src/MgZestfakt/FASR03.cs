/*
 * Builds and opens the analytic sales query for a range of periods, and sets the report titles and
 * a two-row column header. A90 bounds the query by (rokKala, mcKala, ksiegia) to (rokKalb, mcKalb,
 * ksiegib) and can narrow it with WarSelekt. A91 builds its titles from the same month and year
 * fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
{
    public partial class FASR03 : ReportBase
    {
        public void A90()
        {
            // Quantity uses ilosc_przel when it is positive. Values are the unit price times the
            // quantity, rounded, plus correction amounts: cena2n 1.235 times 3 gives 3.705, which
            // rounds to 3.71. The sort key pads each field to a fixed width so text order follows
            // field order; numer 42 becomes 00042. The row BETWEEN compares year, month and ledger
            // in that order.
            this.s1 = @"
                   select
                          opera,
                          rejestr,
                          magazyn,
                          typdo,
                          numer,
                          data,
                          indek,
                          nazwa,
                          coalesce(jmiar2,jmiar) as jmiar,
                          case when ilosc_przel>0 then ilosc_przel else ilosc end as ilosc,
                          cena1,
                          pr_rabatu,
                          cena2n,
                          case when jmiar2 is not null then round(cena2n*ilosc_przel,2) else round(cena2n*ilosc,2) end+coalesce(k_cena1,0) as wart2n,
                          st_vat,
                          case when jmiar2 is not null then round(cena2b*ilosc_przel,2) else round(cena2b*ilosc,2) end+coalesce(k_vat,0)+coalesce(k_cena1,0) +coalesce(k_cena2,0) as wart2b,
                          nr_faktury::text,
                          rodzaj,
                          d_dowodu,
                          coalesce(naz_odb,naz_kon) as naz_ok,
                          nr_akwiz,
                          rpad(opera,1,'0')||rpad(rejestr,4,'0')||rpad(magazyn,4,'0')||rpad(typdo,5,'0')||lpad(numer::text,5,'0') as sort,
            			spzap
                   from v_mg_obroty_analiza
                   WHERE (spr_rok_kal,spr_mc_kal,spr_ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib)
                   ORDER BY sort,lporz
            	";
            // Replace changes every "WHERE" in the text, and the query has one, so the extra
            // condition is ANDed ahead of the period test. An empty WarSelekt leaves the query as
            // it is.
            if (WarSelekt != "")
                this.s1 = this.s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");

            // Parameter names match the :a_rok to :ksiegib placeholders in the query.
            this.SqlSetCommand(this.s1);
            this.SqlAddParameter("a_rok", this.rokKala);
            this.SqlAddParameter("a_mc", this.mcKala);
            this.SqlAddParameter("b_rok", this.rokKalb);
            this.SqlAddParameter("b_mc", this.mcKalb);
            this.SqlAddParameter("ksiegia", this.ksiegia);
            this.SqlAddParameter("ksiegib", this.ksiegib);
            this.SqlOpenQuery(0);
        }

        public void A91()
        {
            this.raport_strona = true;
            this.raport_move = true;
            this.raport_nazwa = "Raport sprzedaży - Analitycznie";
            this.raport_selekcja = true;
            this.raport_nazwa_rm1 = this.MiesiacRok(this.mcKala, this.rokKala);
            this.raport_nazwa_rm2 = this.MiesiacRok(this.mcKalb, this.rokKalb);
            this.RunAlgor("NAGLOWEK1");
            // The two label rows match column by column: the second row gives the invoice or
            // correction counterpart of each column, such as Nr fak under the document number.
            this.DruP("p21","O","Rej","Mg"," Dowód ","Nr velsavik","Data velsavik.","Indeks    ","Nazwa asortymentu","Jm ","Ilość","Cena netto","  %  ","Cena netto"," W. sprzedaż  ",
                " %","W. sprzedaży");
            this.DruP("p22"," ","   ","  ","Fak/Kor","Nr fak","Data fak.","Kontrahent","                 ","AKW","     ","bez rabatu","rabat","z rabatem ","netto z rabat.",
                " V","brutto");
        }
    }
}

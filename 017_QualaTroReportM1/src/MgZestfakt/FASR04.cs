/*
 * Produces a gross-price sales report. A90 queries v_mg_obroty_analiza for rows within a (year,
 * month, ledger) range, optionally narrowed by the WarSelekt condition. A91 sets the report flags
 * and titles, then prints a two-row column header. Both methods read and write fields inherited
 * from ReportBase.
 */
using System;
using System.Linq;
using Npgsql;
using NpgsqlTypes;
using System.Windows.Forms;
using QualaTro.Algor;



namespace QualaTro.Report.M1.MgZestfakt
{
    public partial class FASR04 : ReportBase
    {

        public void A90()
        {
            // Quantity and line value use ilosc_przel when jmiar2 is set. The tuple BETWEEN
            // compares year first, then month, then ledger. The sort key uses rpad to pad or cut
            // each code to a fixed width, and lpad to zero-fill numer, so 42 becomes 00042.
            s1 = @"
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
                          coalesce(case when jmiar2 is not null then ilosc_przel else ilosc end,0) as ilosc,
                          coalesce(cena2b,0),
                          st_vat,
                          coalesce(case when jmiar2 is not null then round(cena2b*ilosc_przel,2) else round(cena2b*ilosc,2) end,0) as wart2b,
                          nr_faktury,
                          rodzaj,
                          d_dowodu,
                          coalesce(naz_odb,naz_kon) as naz_ok,
                          nr_akwiz,
                          rpad(opera,1,'0')||rpad(rejestr,4,'0')||rpad(magazyn,4,'0')||rpad(typdo,5,'0')||lpad(numer::text,5,'0') as sort
                   from v_mg_obroty_analiza
                   WHERE (spr_rok_kal,spr_mc_kal,spr_ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib)
                   ORDER BY sort,lporz
            	";

            // An empty WarSelekt leaves the query unchanged. Otherwise the condition is placed
            // first and joined to the range by AND. Replace acts on every WHERE in the text, and
            // the query has only one.
            if (WarSelekt != "") s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");

            // The parameter names must match the :a_rok through :ksiegib placeholders in the query
            // text.
            SqlSetCommand(s1);
            SqlAddParameter("a_rok", rokKala);
            SqlAddParameter("a_mc", mcKala);
            SqlAddParameter("b_rok", rokKalb);
            SqlAddParameter("b_mc", mcKalb);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);
            SqlOpenQuery();
        }


        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Raport z cenami brutto Analitycznie";

            raport_selekcja = true;

            // These are the titles for the start and end of the month range.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);

            RunAlgor("NAGLOWEK0",0);

            DruP(new string[] { "p21", "O", "Rej", "Mg", " Dowód ", "Nr velsavik", "Data velsavik.", "Indeks    ", "Nazwa asortymentu", "Jm ", "Ilość", "Cena brutto", "%", "W. sprzedaży" });
            // This second row continues the first row's headings column by column, so V sits under
            // % and brutto under W. sprzedaży.
            DruP(new string[] { "p22", " ", "   ", "  ", "", "", "", "", "                 ", "", "     ", "", "V", "brutto" });
        }
    }
}

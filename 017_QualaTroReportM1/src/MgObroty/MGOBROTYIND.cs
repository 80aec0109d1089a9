/*
 * Reads warehouse stock movements for a period from PostgreSQL. A89 copies the calendar and period
 * years and months into the a/b fields that A90 later binds as query parameters, and switches off
 * nested-loop joins. A90 runs MYSTANY, wraps the text in s1 as a subquery, filters and sorts it,
 * then opens it.
 */
namespace QualaTro.Report.M1.MgObroty
{
    using System;
    using System.Linq;
    using QualaTro.Algor;

    public partial class MGOBROTYIND : ReportBase
    {
        dynamic dokum; //tablica definiujaca dokument
        dynamic magaz;
        dynamic t_fir; //typ firmy (wszyscy dok_c)
        dynamic t_ind; //0-wszystkie 1-bez mg 2-tylko mg ind3-tylko mg kap
        dynamic t_mag; //dotyczy wg magazynu powinno byc magazyny zadeklarowane w powyzszej definicji
        dynamic w_r; //raport z dnia czy skumulowany ?
        dynamic w_p; //0-tylko dok i track 1-wszystkie

        public void A89()
        {
            arok_kal = rokKala;
            amc_kal = mcKala;
            brok_kal = rokKalb;
            bmc_kal = mcKalb;
            arok = roka;
            amc = mca;
            brok = rokb;
            bmc = mcb;
            // In PostgreSQL, SET LOCAL lasts only until the current transaction ends.
            SqlSetCommand(" set local enable_nestloop to false; ");
            SqlOpenDml();
        }
        public void A90()
        {
            RunAlgor("MYSTANY", 90);
            // Each part of the sort key is padded to a fixed width (4, 20, 5 and 10 characters),
            // so text order groups rows by warehouse, then index, type and number. PostgreSQL's
            // lpad cuts longer values down to that width.
            s2 = @"
                     select
            			konto,
            			magazyn,
            			typdo,
            			numer::text,
            			data::text,
            			lporz,
            			indek,
            			nazwa,
                           jmiar,
                          coalesce(r_ilosc_d,0),
            			coalesce(p_ilosc_d,0),
            			coalesce(cena0,0),
            		lpad(magazyn,4,' ')||lpad(indek,20,' ')||lpad(typdo,5, ' ')||lpad(numer::text,10,' ') as sort
                     from ( my_widok )  a
            		WHEREMY
            		ORDER BY sort
                    ";
            // For example, n_indek1=10 and n_indek2=12 sets n_indek2 to 14.
            n_indek2 = n_indek2 >= n_indek1 ? 14 : n_indek2;
            // s1 must already hold the inner query text when this runs.
            s1 = s2.Replace("my_widok", s1).Replace("stany_ujemne", " ");
            blad = false;

            // When WarSelekt is empty, only the MGKMG exclusion applies.
            if (WarSelekt != "")
            {
                s1 = s1.Replace("WHEREMY",  "WHERE typdo <> 'MGKMG' AND " + WarSelekt + "  ");
            }
            else
            {
                s1 = s1.Replace("WHEREMY", "WHERE typdo <> 'MGKMG' ");
            }
            SqlSetCommand(s1);
            SqlAddParameter("a_rok", arok);
            SqlAddParameter("a_mc", amc);
            SqlAddParameter("b_rok", brok);
            SqlAddParameter("b_mc", bmc);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);
            SqlOpenQuery();
        }

    }
}

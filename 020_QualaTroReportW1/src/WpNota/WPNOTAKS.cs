/*
 * Fetches one month's equipment postings for an accounting note and prints its heading. A90
 * queries by the year, month and ledger in roka, mca and ksiegia, optionally narrowed by
 * WarSelekt. A91 sets the title and column headings. Many selected columns are typed constants,
 * not table data.
 */
using System;
using QualaTro.Algor;
namespace QualaTro.Report.W1.WpNota
{
    public partial class WPNOTAKS:ReportBase
    {
        public void A90()
        {
            // For each posting the subquery picks the chart-of-accounts row for that year and
            // ledger whose account is the longest prefix of m.konto. With plan accounts 01 and
            // 013, account 013-5 maps to 013. With no match pk is null and the last column is
            // false.
            s1 = @"
                      SELECT
                          m.id,
                          0::int as pozycja,
                          m.lporz,
                          m.opera,
                          m.konto,
                          coalesce(m.opis,''),
                          m.anal,
                          ''::character varying as magazyn,
                          m.typ as typdo,
                          m.numer_dok,
                          m.data,
                          ''::character varying as zlepr,
                          ''::character varying as kontr,
                          m.id_sl_sd,
                          m.sd,
                          0::bigint as id_kontr_perso,
                          ''::character varying as xkonto,
                          0::numeric as xprocent,
                          0::numeric as xkwota,
                          0::numeric as r_xprocent,
                          0::int as r_xile_poz,
                          0::numeric as vat,
                          m.kwota,
                          ''::character varying as c_id_ks_waluta,
                          ''::character varying as symbw,
                          0::int as c_nr_tabeli,
                          ''::character varying as c_data_kurs,
                          0::numeric as c_kurs,
                          0::numeric as wkwota,
                          m.sort,
                          m.nr_inw as nr_dowodu,
                          m.symbol,
            		    coalesce(pk.poza_bil::boolean,false)
                      FROM dekretacja_wypos m
            		  LEFT JOIN ks_plan_kont pk ON pk.id=(SELECT p.id FROM ks_plan_kont p where position(p.konto in m.konto)=1 AND p.rok=:a_rok AND p.ksiegi=:_ksiegi ORDER BY length(p.konto) DESC LIMIT 1)
                      WHERE (m.rok,m.mc)=(:a_rok,:a_mc) AND trim(m.konto)<>''
                      ORDER BY sort
            	";
            if (WarSelekt != "")
            {
                // Replace is case-sensitive, so only the outer uppercase WHERE gets the extra
                // condition and the subquery's lowercase where is left unchanged.
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }
            SqlSetCommand(s1);
            SqlAddParameter("a_rok", roka);
            SqlAddParameter("a_mc", mca);
            SqlAddParameter("_ksiegi", ksiegia);
            SqlOpenQuery(5);
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Nota księgowa - dowody wyposażenia";
            // The subtitle comes from amc_kal and arok_kal, not from the mca and roka used by the
            // query.
            raport_nazwa_rm1 = MiesiacRok(amc_kal, arok_kal);
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0");
            // p22 prints the second header line under p21, such as Wn and Ma under the two Kwota
            // columns.
            DruP("p21", "SD", "ND", "Lp", "Nr dokumentu", "Data", "Opis", "O", "Konto", "Kwota", "Kwota", "K", "S");
            DruP("p22", "", "", "", "", "dowodu", "", "", "", "Wn", "Ma", "", "", "");
        }

    }
}

/*
 * Reads one month's accounting entries for warehouse documents and prints the header of a ledger
 * note about them. A90 builds and runs the query for year roka, month mca and books ksiegia, with
 * an optional extra filter, and opens the result in query slot 5. A91 sets the report title and
 * flags, runs the shared header algorithm, then prints two column heading rows.
 */
namespace QualaTro.Report.M1.MgNota
{
    #region using
    // usings - standard

    using System;

    // usings - Eden

    using Algor;
    // end usings
    #endregion using

    /// <summary>
    /// MgNotaKS
    /// </summary>
    public partial class MGNOTAKS : ReportBase
    {

        /// <summary>
        /// A90 - algorytm 0
        /// Przygotuj tabele pomocnicze
        /// </summary>
        public void A90()
        {
            // For each row, the left join picks the chart-of-accounts entry for the same year and
            // books whose account number is the longest prefix of m.konto. Its off-balance flag is
            // read as boolean, and false is used when no entry matches.
            s1 = @"
                      SELECT
                            m.id,         m.pozycja,    m.lporz,          m.opera,         m.konto,coalesce(m.opis,''), m.anal,       m.magazyn,  m.typdo,  m.numer,
                            m.data,       m.zlepr,      m.kontr,          m.id_sl_sd,      m.sd, m.id_kontr_perso, m.xkonto,     m.xprocent, m.xkwota, m.r_xprocent,
                            m.r_xile_poz, m.vat,        m.kwota,          m.c_id_ks_waluta,m.symbw, m.c_nr_tabeli, m.c_data_kurs,m.c_kurs,   m.wkwota, m.sort,
            			    m.nr_dowodu,  m.kontr_prac, m.cid_projekt,    coalesce(pk.poza_bil::boolean,false)
                      FROM dekretacja_dowodow_m m
                      JOIN mg_velsavik d on d.id=m.id
            		  left join ks_plan_kont pk ON pk.id=(select p.id from ks_plan_kont p where position(p.konto in m.konto)=1 and p.rok=:a_rok and p.ksiegi=:_ksiegi order by length(p.konto) desc limit 1)
                      WHERE (m.rok,m.mc)=(:a_rok,:a_mc) AND d.ksiegi=:_ksiegi AND trim(m.konto)<>'kpuste'
                      ORDER BY m.sd, m.sort
            	";

            if (WarSelekt != "")
            {
                // Replace is case-sensitive and the subquery uses a lowercase "where", so only the
                // outer WHERE gets the extra condition, placed ahead of the period filter.
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }

            SqlSetCommand(s1);
            SqlAddParameter("a_rok", roka);
            SqlAddParameter("_ksiegi", ksiegia);
            SqlAddParameter("a_mc", mca);
            // Opens the result in slot 5, the slot DTVSqlLoad reads below.
            SqlOpenQuery(5, null);

            if (tn)
            {
                DTVSqlLoad(5, "DTVIDSD", -1, 13);
            }
        }

        /// <summary>
        /// A91 - algorytm 1
        /// Wydruk nagłówka
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Nota księgowa - dowody magazynowe";
            raport_selekcja = true;
            // The subtitle comes from the calendar month and year, not from the query parameters.
            raport_nazwa_rm1 = MiesiacRok(amc_kal, arok_kal);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0", 0);

            DruP(new[] { "p21", "SD", "ND", "Lp", "Nr dokumentu", "Data", "Opis", "O", "Konto", "Kwota",
                "Kwota",   "K",     "S" });

            // The second heading row sits under the first, marking the two amount columns as Wn
            // and Ma.
            DruP(new[] { "p22", "", "", "", "", "dowodu", "", "", "", "Wn",
                "Ma",  "",  "",  "" });
        }
    }
}

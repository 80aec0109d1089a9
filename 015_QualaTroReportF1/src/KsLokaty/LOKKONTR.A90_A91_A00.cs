/*
 * Lists deposits by contractor: A00 checks that a period was chosen, then A90 builds and opens the
 * query and A91 sets the report titles and column headings. A90 pulls the settlement rows linked
 * to each deposit by document number and splits each amount into two signed columns by account
 * prefix. A00 then attaches the header and footer, left-aligns the e5 and E5 columns and passes
 * the open query to SqlSorti. A90 must run before SqlSorti, because SqlSorti reads the query that
 * A90 opens.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.KsLokaty
{
    public partial class LOKKONTR : QualaTro.Algor.ReportBase
    {
        public void A90()
        {
            // kwlok takes amounts from the 2406500 and 2402500 accounts and kwods takes them from
            // the 2406501 and 2402501 accounts; opera 1 and 4 are negated, 2 and 3 keep their
            // sign, and any other opera or account gives 0.
            s1 = @"
             SELECT ko.nr_kontr as nr_kontr, d.id_kontr_perso, d.nr_dowodu,
                    CASE
                        WHEN (d.konto::text ~ '^2406500'::text or d.konto::text ~ '^2402500'::text) THEN
                        CASE
                            WHEN d.opera = 1 THEN - d.kwota
                            WHEN d.opera = 2 THEN d.kwota
                            WHEN d.opera = 3 THEN d.kwota
                            WHEN d.opera = 4 THEN - d.kwota
                            ELSE 0.0::numeric
                        END
                        ELSE 0::numeric
                    END AS kwlok,
                    CASE
                        WHEN (d.konto::text ~ '^2406501'::text or d.konto::text ~ '^2402501'::text) THEN
                        CASE
                            WHEN d.opera = 1 THEN - d.kwota
                            WHEN d.opera = 2 THEN d.kwota
                            WHEN d.opera = 3 THEN d.kwota
                            WHEN d.opera = 4 THEN - d.kwota
                            ELSE 0.0::numeric
                        END
                        ELSE 0.0::numeric
                    END AS kwods, d.wyrpar, to_char(d.d_dowodu,'yyyy-MM-dd'), d.term_p, d.opera, d.konto, d.kwota, symb.sd, d.ndowo, d.opis, d.d_sprzedazy, d.nal_zob, d.kontr_prac, d.rok_arch, d.rok, d.mc, d.rok_kal, d.mc_kal, d.rok_kal::text || lpad(d.mc_kal::text, 2, '0'::text) AS prrmm, d.mc_arch,
                    CASE
                        WHEN d.id_ks_kasa IS NOT NULL THEN kasa_sl.kods
                        WHEN d.id_ks_bank IS NOT NULL THEN bank_sl.kods
                        ELSE NULL::character varying
                    END AS kb,
                    CASE
                        WHEN d.id_ks_kasa IS NOT NULL THEN kasa.nr_rap::bigint
                        WHEN d.id_ks_bank IS NOT NULL THEN bank.nr_rap::bigint
                        ELSE NULL::bigint
                    END AS nrkb,ko.nr_kontr||rpad(d.nr_dowodu,9,'0') as sort1,
            		coalesce(ko.nazwa1,''),
            		coalesce(ko.nazwa2,''),
            		coalesce(ko.kod,''),
            		coalesce(ko.poczta,''),
            		lok.id_sl_bank
            	from ks_lokata lok
               left join  ks_rozrachunki d on d.nr_dowodu=lok.nr_lokaty
               LEFT JOIN ks_kasa kasa ON d.id_ks_kasa = kasa.id
               LEFT JOIN sl_kasa kasa_sl ON kasa.id_sl_kasa = kasa_sl.id
               LEFT JOIN ks_bank bank ON d.id_ks_bank = bank.id
               LEFT JOIN sl_bank bank_sl ON bank.id_sl_bank = bank_sl.id
               LEFT JOIN sl_sd symb ON d.id_sl_sd = symb.id
               LEFT JOIN ks_waluta wal ON d.id_ks_waluta = wal.id
               LEFT JOIN kontr_perso kope ON d.id_kontr_perso = kope.id
               LEFT JOIN kontr ko ON kope.id_kontr = ko.id
            ";
            // Unless likwid is set, deposits that have a data_rozwiazania are excluded; the
            // remaining conditions are the same in both branches.
            if (!likwid)
            {
                // The period test joins year and zero-padded month into text, so 2023 and month 5
                // give "202305", which is compared as a string against :_prrmm.
                s2 = @"WHERE d.kontr_prac::text = 'K'::text AND (d.konto::text ~~ '240650%'::text or d.konto::text ~~ '240250%'::text) and d.rok||lpad(d.mc::text,2,'0')::text <= :_prrmm::text and lok.data_rozwiazania is null";
            }
            else 
            {
                s2 = @"WHERE d.kontr_prac::text = 'K'::text AND (d.konto::text ~~ '240650%'::text or d.konto::text ~~ '240250%'::text) and d.rok||lpad(d.mc::text,2,'0')::text <= :_prrmm::text";
            }
            s3 = @" ORDER BY ko.nr_kontr, nr_dowodu,d.rok, d.mc,d.konto";
            // The user's selection is placed straight after WHERE and joined with AND, so a
            // WarSelekt of "x" gives "WHERE x AND d.kontr_prac...".
            if (WarSelekt != "") s2 = Replace(s2, "WHERE", "WHERE " + WarSelekt + " AND ");
            h1 = s1 + s2 + s3;
            SqlSetCommand(h1);
            // The prrmm_d value checked in A00 becomes the upper period bound.
            SqlAddParameter("_prrmm", prrmm_d);
            SqlOpenQuery();
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie lokat wg kontrahentów";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0", 0);
            DruP(new string[] { "p01", "Kontrahent    ", " ", "", "Dowód", "", "data  ", "Kwota", "" });
            DruP(new string[] { "p02", "Rok Mc", "nr lokaty", "opis", "SD", "nr", "dowodu", "lokaty", "odsetek" });
        }



        /// <summary>
        /// Runs the whole report; it stops early unless a period was chosen.
        /// </summary>
        public void A00()
        {
            p1 = 1;

            opis = 0;

            if (IsEmpty(prrmm_d))
            {
                ShowM("Należy określić zakres danych w selekcji dla raportu Zestawienie lokat wg kontrahentów", "Komunikat",  0, 2);
                // Returning here means no query is opened and no header is set.
                return;
            }
            raport = "LOKKONTR";
            A90();
            // selekcja is true only while A91 runs, then it is reset to false.
            selekcja = true;
            A91();
            selekcja = false;
            Header(raport, 91);
            Footer(raport, 92);

            ColumnLeft("e5", "p5");
            ColumnLeft("E5", "p5");

            TOrder = Tabl(26);
            TKumul = Tabl(14, 5, 0);
            // SqlSorti sorts query rows into the t table using TOrder as the sort key and TKumul
            // for the group totals.
            SqlSorti("t", TOrder, TKumul);
        }
    }
}

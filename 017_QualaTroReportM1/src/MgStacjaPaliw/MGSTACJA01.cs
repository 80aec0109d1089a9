/*
 * Builds a sales report over a year-and-month range. A00 drives the run: algorithm 89 copies the
 * range bounds into working fields, 90 opens the grouped sales query bound to them, and 91 sets
 * the report titles and prints two column-heading rows. A00 then sets up ordering on the query's
 * last column.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStacjaPaliw
{
    public partial class MGSTACJA01 : ReportBase
    {
        /// <summary>
        /// Copies the start (a) and end (b) year and month values into the fields A90 binds as
        /// query parameters, so it must run before A90.
        /// </summary>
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
        }

        public void A90()
        {
            // Row comparison on (rok, mc) keeps months across a year change, e.g. month 11 to
            // month 2 of the next year also takes months 12 and 1. The sort column pads indek to
            // 20 and cena2 to 13 characters, so text order runs by index, then price.
            s1 = @"
                  SELECT
                  'rej.rejestr', 'rej.nazwa as nazwa_rej', 'spr.rodzaj', 'spr.nr_faktury', 'spr.d_sprzedazy', spz.spzap,
                  spr.netto_brutto, 'spr.nr_paragonu', spr.rok, spr.mc, spr.rok_kal, spr.mc_kal,
                  mag.magazyn, tdo.typdo, 'velsavik.numer', 'velsavik.data',
                  sli.indek, jmi.jmiar, vat.st_vat, sum(poz.ilosc) as ilosc, poz.cena1, coalesce(poz.cena2,0.0), poz.pr_rabatu, poz.nazwa2, poz.opera,
                  sum(poz.ilosc_przel) as ilosc_przel,
                  lpad(sli.indek,20,' ')||lpad(cena2::text,13,' ') as sort
                  FROM mg_rejestry rej
                  JOIN mg_sprzedaz spr ON spr.id_mg_rejestry = rej.id AND (spr.rok,spr.mc)>=(:a_rok,:a_mc) and (spr.rok,spr.mc)<=(:b_rok,:b_mc)
                  JOIN mg_velsavik velsavik ON velsavik.id_mg_sprzedaz = spr.id
                  JOIN mg_velsavik_pozycje poz ON poz.id_mg_velsavik = velsavik.id
                  JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id
                  JOIN mg_dowody tdo ON velsavik.id_mg_dowody = tdo.id
                  JOIN mg_slin sli ON poz.id_mg_slin = sli.id
                  JOIN mg_jmiar jmi ON poz.id_mg_jmiar = jmi.id
                  JOIN sl_vat vat on poz.id_sl_vat = vat.id
                  JOIN mg_spzap spz ON spr.id_mg_spzap = spz.id
                  WHERE true
                  GROUP BY spz.spzap, spr.netto_brutto, spr.rok, spr.mc, spr.rok_kal, spr.mc_kal,
                  mag.magazyn, tdo.typdo,
                  sli.indek, jmi.jmiar, vat.st_vat, poz.cena1, poz.cena2, poz.pr_rabatu, poz.nazwa2, poz.opera
                  ORDER BY sli.indek
               ";
            // WHERE true is a placeholder that a non-empty WarSelekt replaces without touching the
            // rest of the query.
            if (WarSelekt != "")
            {
                s1 = s1.Replace("WHERE true", "WHERE  " + WarSelekt + "  ");
            }
            SqlSetCommand(s1);
            SqlAddParameter("a_rok", arok);
            SqlAddParameter("a_mc", amc);
            SqlAddParameter("b_rok", brok);
            SqlAddParameter("b_mc", bmc);
            SqlOpenQuery(0);
        }


        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Sprzedaż dzienna";
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
            raport_selekcja = true;
            RunAlgor("NAGLOWEK1");
            selekcja = false;
            // Both heading rows pass ten labels, one per column, so p22 continues p21 column by
            // column.
            DruP("p21", "Lp.", "Indeks", "Nazwa", "J.m.", "Sposób", "Ilość", "Cena", "%", "Cena.", "Wartość");
            DruP("p22", "   ", "      ", "     ", "    ", "płat. ", "     ", "brutto", "rab.", "po rab.", "       ");
        }

        public void A00()
        {
            // Integer width of a 20-character string in Arial 8, matching the padded indek length.
            f0 = ToInt(LengthText("XXXXXXXXXXXXXXXXXXXX", "Arial", 8));
            RunAlgor(raportShort, 89);
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            lp = 1;
            t1 = Tabl(0m, 0m);
            // 26 is the zero-based position of the sort column in A90's SELECT list.
            TOrder = Tabl(26);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}

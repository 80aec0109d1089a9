/*
 * Builds a daily sales listing per contractor and stock item over a chosen span of accounting
 * months. A00 drives the run. A89 copies the period bounds into the query fields, and A90 runs the
 * grouped sales query with those bounds and any user selection. A91 prints the heading and column
 * labels, and the rows are then sorted and totalled. A89 must set the shared a/b year and month
 * fields before A90 binds them as parameters.
 */
using System;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.M1.MgStacjaPaliw
{
  public partial class MGSTACJA02 : ReportBase
  {
    private dynamic nazw_kontr;

    /// <summary>
    /// Copies both the calendar bounds and the accounting bounds; only arok, amc, brok and bmc feed
    /// the row filter in A90.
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

    /// <summary>
    /// Sums quantities per register, payment method, warehouse, document type, item, unit, VAT
    /// rate, price set and contractor, ordered by NIP first. The period test compares (rok, mc) as
    /// a row value, so it is lexicographic: a later year with a smaller month still falls inside
    /// the range. Net records ('N') have both prices raised by their rounded VAT rate, so every row
    /// shows gross prices.
    /// </summary>
    public void A90()
    {
        //Sprzedaz dzienna kontrahent asortyment - wszyscy

        s1 = @"
                  SELECT
                  rej.rejestr,
            	 'rej.nazwa as nazwa_rej',
            	 'spr.rodzaj',
                  'spr.nr_faktury',
            	 'spr.d_sprzedazy',
                  spz.spzap,
                  spr.netto_brutto,
            	 'spr.nr_paragonu',
                  spr.rok, spr.mc,
                  spr.rok_kal,
                  spr.mc_kal,
                  mag.magazyn,
                  tdo.typdo,
                  'velsavik.numer',
                  'velsavik.data',
                  sli.indek,
                  jmi.jmiar,
                  vat.st_vat,
                  sum(poz.ilosc) as ilosc,
                  case when spr.netto_brutto='N' then poz.cena1+(poz.cena1*round(vat.st_vat_n/100,2)) else poz.cena1 end,
                  case when spr.netto_brutto='N' then poz.cena2+(poz.cena2*round(vat.st_vat_n/100,2)) else poz.cena2 end,
                  poz.pr_rabatu,
                  poz.nazwa2,
                  poz.opera,
                  sum(poz.ilosc_przel) as ilosc_przel,
            	 lpad(kont.nip,15,' ') as sort,
                  poz.cena0,
            	 kont.nip,
                  kont.nazwa1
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
                  JOIN kontr_perso k_p ON k_p.id=spr.id_kontr_perso
                  JOIN kontr kont ON kont.id=k_p.id_kontr
                  WHERE true
                  GROUP BY rej.rejestr,spz.spzap, spr.netto_brutto, spr.rok, spr.mc, spr.rok_kal, spr.mc_kal,
                  mag.magazyn, tdo.typdo,
                  sli.indek, jmi.jmiar, vat.st_vat,vat.st_vat_n,poz.cena0, poz.cena1, poz.cena2, poz.pr_rabatu, poz.nazwa2, poz.opera,kont.nip,kont.nazwa1
                  ORDER BY kont.nip,rej.rejestr,sli.indek,poz.cena0,poz.cena2
               ";

        // An empty WarSelekt keeps the always-true condition. Otherwise the user condition
        // replaces that exact text, so the query must keep the spelling "WHERE true".
        if (WarSelekt != "")
            s1 = s1.Replace("WHERE true", "WHERE  " + WarSelekt + "  ");

        // Parameters are added after the command is set and before the query opens. Their names
        // match the :a_rok, :a_mc, :b_rok and :b_mc placeholders.
        SqlSetCommand(s1);
        SqlAddParameter("a_rok", arok);
        SqlAddParameter("a_mc", amc);
        SqlAddParameter("b_rok", brok);
        SqlAddParameter("b_mc", bmc);

        SqlOpenQuery();
    }

    public void A91()
    {
        // nagłówek odrębny dla każdego raportu
        // dodatkowe wiersze w definicjach pol

        raport_strona = true;
        raport_move = true;
        raport_nazwa = "Sprzedaż dzienna kontrahent + asortyment";
        // The subtitles use the calendar months, not the accounting months that filter the rows.
        raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
        raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);

        raport_selekcja = true;
        // raport_selekcja is switched on so the shared heading prints the selection; selekcja is
        // cleared afterwards.
        RunAlgor("NAGLOWEK0");
        selekcja = false;

        // rodzaj druku nagłówka
        DruP(new string[] {"p21", "Lp.", "Rej.", "Indeks", "J.m.", "Nazwa", "Sposób", "Ilość", "Cena   ", "Cena", "%", "Cena brutto","Wartość" });
        // The second label row sits under the first, and each entry completes the label of the
        // same column.
        DruP(new string[] {"p22", "   ", "    ", "      ", "    ", "     ", "płat. ", "     ", "dostawy","brutto", "rab.", "po rabacie ","brutto " });


    }

    /// <summary>
    /// The order matters: the bounds are copied (89) before the query runs (90), and the query is
    /// open before headings and sorting.
    /// </summary>
    public void A00()
    {
        RunAlgor(raportShort, 89);

        // sekwencja druku
        selekcja = true;
        RunAlgor(raportShort, 90);
        // jeżeli muszą być przed selekcją dodatkowe wiersze nagłówków używane tylko w tym 
        // raporcie,
        // to podstawiamy własne, a nie stosujemy wspólną funkcję Header()
        // np.  rysuj naz2 *;
        Header(raportShort, 91);

        // The row counter restarts at 1 for each run.
        lp = 1;

        // tablice addytywne
        t1 = Tabl(new object[] {0.0M,0.0M});
        // Two accumulator tables, each holding two decimal totals that start at zero.
        t2 = Tabl(new object[] { 0.0M, 0.0M });

        // sortowanie
        TOrder = Tabl(new object[] { 26 });
        TKumul = Tabl(new object[] { 15, 0 });

        // In TOrder, position 26 counted from zero is the NIP left-padded to 15 characters and
        // aliased sort. Padding right-aligns NIPs of different length before the text comparison.
        SqlSorti("t", TOrder, TKumul);
    }
  }
}

/*
 * Summarises collections by route cycle, customer and pickup street over a year-month range, with
 * quantities and values for three container sizes (120 l, 240 l, 1,1 m3) and two kinds of
 * residents' charges. A90 builds and opens the grouped query, optionally narrowed by WarSelekt.
 * A91 sets the report titles from the two month-year bounds and prints a two-line column header.
 * A00 labels the columns, defaults ceny to true, and resets the counters before sorting table "t".
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.ProtokolZgk
{
  /// <summary>
  /// Zestawienie wywoz ZGK
  /// </summary>
  public partial class ZESTWYWZGK : ReportBase
  {
    public void A90()
    {
      // The residents' charge goes into the per-person columns only when max(cena_m) is positive.
      // Otherwise quantity is multiplied by 0.034 and by cena_m3, or by 36.90 when that is
      // missing. For example, ilosc_m 10 with neither price gives 10*0.034*36.90 = 12.546. The row
      // comparison is lexicographic, so (2023,11) to (2024,2) includes (2024,1).
      s1 = (@"
            	SELECT
            		sl.cykl,
            		skrot as nazwa_kontr,
            		s.ulica_odb,
            		sum(s.ilosc1),
            		0,
            		sum(s.cena1*s.ilosc1),
            		sum(s.ilosc2),
            		0,
            		sum(s.cena2*s.ilosc2),
            		sum(s.ilosc3),
            		0,
            		sum(s.cena3*s.ilosc3),
            		case when coalesce(max(cena_m),0) > 0 then 	sum(ilosc_m) else 0 end,
            		case when coalesce(max(cena_m),0) > 0 then max(cena_m) else 0 end,
            		case when coalesce(max(cena_m),0) > 0 then sum(ilosc_m*cena_m)
            			else 0 end,
            		case when (sum(ilosc_m) > 0 and coalesce(max(cena_m),0) = 0) then sum(ilosc_m*0.034) else 0 end,
            		case when (sum(ilosc_m) > 0 and coalesce(max(cena_m),0) = 0) then case when coalesce(max(cena_m3),0) = 0 then 36.90 else max(cena_m3) end
            			else 0 end,
            		case when (sum(ilosc_m) > 0 and coalesce(max(cena_m),0) = 0) then sum(ilosc_m)*0.034*(case when coalesce(max(cena_m3),0) = 0 then 36.90 else max(cena_m3) end)
            			else 0 end
            	FROM zallelor_wywoz w
            	JOIN sl_trasa sl ON sl.id = w.id_sl_trasa
            	JOIN zallelor_wywoz_spec s ON s.id_zallelor_wywoz = w.id
            	LEFT JOIN kontr_perso k_p ON k_p.id = s.id_kontr_perso AND  k_p.kp::text = s.zlepr
            	LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
            	LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            	WHERE (w.rok_kal,w.mc_kal) BETWEEN (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            	GROUP BY sl.cykl, kon.skrot, s.ulica_odb, s.id_kontr_perso
            	");
      // An empty WarSelekt leaves only the date-range condition.
      if (WarSelekt != "")
      {
        // The selection condition goes ahead of the date range and is joined to it with AND.
        s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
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
      raport_nazwa = "Zestawienie zbiorcze";
      raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
      raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
      raport_selekcja = true;
      RunAlgor("NAGLOWEK1", 0);
      DruP(new[] { "p21", "Lp.", "Nazwa          ", "Ulica odbioru", "     ", "120 l", "240 l", "1,1 m3", "Mieszkańcy", "Mieszkańcy", "Łącznie" });
      DruP(new[] { "p22", "   ", "Nazwisko i imię", "             ", "     ", "     ", "     ", "      ", "za osobe  ", "za 1m3    ", "       " });
    }
    public void A00()
    {
      // ceny defaults to true only when it is still empty, so a value that is already set is kept.
      if (IsEmpty(ceny))
      {
        ceny = true;
      }
      ColumnHide("p00", "Lp", true);
      ColumnHide("p01", "Nazwa / Nazwisko i imię", true);
      ColumnHide("p02", "Ulica odbioru", true);
      ColumnHide("p03", "", true);
      ColumnHide("p04", "120l", true);
      ColumnHide("p05", "240l", true);
      ColumnHide("p06", "1,1m3", true);
      ColumnHide("p07", "Mieszkańcy za osobę", true);
      ColumnHide("p08", "Mieszkańcy za 1m3", true);
      ColumnHide("p09", "Wartość łączna", true);

      selekcja = true;
      RunAlgor(raportShort, 90);

      Header(raportShort, 91);
      // The row counter and the t2 totals start from zero before the result is sorted.
      lp = 0;
      t2 = SqlZerujT(t2);
      TOrder = Tabl(0);
      TKumul = Tabl(0);
      SqlSorti("t", TOrder, TKumul);
    }
  }
}

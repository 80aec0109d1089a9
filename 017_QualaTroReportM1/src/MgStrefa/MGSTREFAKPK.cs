/*
 * Builds a printed statement of summed sales quantities and values for a year-month range, grouped
 * into lettered categories with a grand total. A99 registers the user parameters and Init defines
 * the layout of every row style. A00 then drives the run: A90 loads the company header row and the
 * sales query, A91 draws the page header, and each sorted result row is printed by A01. The fields
 * t, t2, typ and param carry the current row, the running sums, the last category and an
 * empty-result flag between these methods.
 */
using QualaTro.Report.M1.MgStrefa;
using QualaTro.Algor;
using System.Drawing;
//---------------------------------------------------------

namespace QualaTro.Report.M1.MgStrefa
{
     public class MGSTREFAKPK : ReportBase
     {
#region meths -------------------------------------
//----------------------------------------------------------
public void A90()
   {// Projektowania
      // Only positions 0 to 3, 6 and 7 of TFirma are drawn by A91, so the column order of this
      // select must stay as written.
      SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
      SqlOpenQuery();
      TFirma = ReadSelect();
      // Result columns by index are 0 typdo, 1 typin, 2 indek, 3 nazwa, 4 il_mc, 5 ilosc, 6 cena1,
      // 7 wart1 and 8 wart2, and A01 reads them by these positions. Document types become category
      // letters: WZ and WZ6 become A, WZ2 becomes C, WZ3 becomes D, and others become E. Values
      // are rounded per position before summing, so three units at 4.55 add 13.65 to wart1. Groups
      // whose summed quantity is exactly zero are dropped by the outer where.
      s1 = "\r\n            "
+"SELECT\r\n            \t\t"
+"typdo,\r\n            \t\ttypin,\r\n            \t\tindek,\r\n            \t\tnazwa,\r\n            \t\til_mc,\r\n            \t\tilosc,"
+"\r\n            \t\tcena1,\r\n            \t\twart1,\r\n            \t\twart2\r\n            FROM ("
+"\r\n            select\r\n            \t\ttypdo,\r\n            \t\ttypin,\r\n            \t\tindek,\r\n            \t\t"
+"nazwa,\r\n            \t\til_mc,\r\n            \t\tsum(ilosc) as ilosc,\r\n            \t\tcena1,sum(round(ilosc*cena1,2)"
+") as wart1,\r\n            \t\tsum(round(ilosc*cena2,2)) as wart2\r\n            from (\r\n               select"
+"\r\n                      case\r\n                          when  (dmg.typdo='WZ' or dmg.typdo='WZ6')  then 'A'"
+"\r\n                          when  dmg.typdo='RU1' then 'B'\r\n                          when  dmg.typdo='WZ2' then 'C"
+"'\r\n                          when  dmg.typdo='WZ3' then 'D'\r\n                          else 'E'\r\n                    "
+"  end as typdo,\r\n                      case\r\n                          when sln.indek='1D' then 'A'\r\n             "
+"             when sln.indek='1T' then 'B'\r\n                          when sln.indek='1M' then 'C'\r\n                   "
+"   end as typin,\r\n                      sln.indek,\r\n                      case when trim(sln.indek)='XX' then sln.nazwa"
+" || '   '||coalesce(il_mc,0)::text||' M-C' else sln.nazwa end as nazwa,\r\n                      poz.ilosc,\r\n                 "
+"     poz.cena1,\r\n                      poz.cena2,\r\n            \t\t0 as il_mc\r\n               FROM mg_velsavik_pozycje poz\r\n"
+"               JOIN mg_slin sln ON sln.id = poz.id_mg_slin\r\n               JOIN mg_velsavik velsavik ON velsavik.id = poz.id_mg_velsavik"
+"\r\n               JOIN mg_dowody dmg ON dmg.id = velsavik.id_mg_dowody\r\n               JOIN mg_magazyny mag ON mag.id = velsavik."
+"id_mg_magazyny\r\n               LEFT JOIN mg_jmiar jm1 ON jm1.id = poz.id_mg_jmiar\r\n               WHERE (velsavik.rok_kal,velsavik.mc_kal)"
+" between (:a_rok,:a_mc) AND (:b_rok,:b_mc)\r\n                     AND substr(dmg.typdo,1,1)='W' AND substr(dmg.typdo,1,2)<>'RU' "
+"and substr(dmg.typdo,1,3)<>'WZ1'\r\n                     AND indek ~ '^(1/2H|1H|2H|3H)'\r\n                     AND pr_rabatu > 0.00\r\n       "
+"         ) x\r\n            group by typdo,typin,indek,il_mc,cena1,nazwa\r\n            order by typdo,typin,indek,il_mc"
+"\r\n            ) eee\r\n            where ilosc <> 0.0\r\n            \t";
      SqlSetCommand(s1);
      // The range is compared as (year, month) tuples, so 2023-11 through 2024-02 includes every
      // month between them across the year boundary.
      SqlAddParameter("a_rok", arok);
      SqlAddParameter("a_mc", amc);
      SqlAddParameter("b_rok", brok);
      SqlAddParameter("b_mc", bmc);
      SqlOpenQuery();
   }
   //-------------------------------------
   public void A91()
   {
      Draw("STR", TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, 10, 0);
      Draw("STR", TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
      Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
      Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 22, 0);
      Draw("STR", @"Zestawienie liczby sprzedanych kart postojowych", "Verdana", 11, 1, 0, 0, 0, 50, 30, 0);
      // The same start and end month prints one period; any other pair prints a start-to-end range
      // at a different x offset.
      if (arok == brok && amc == bmc)
        Draw("STR", "Za "+ MiesiacRok(amc, arok), "Verdana", 11, 1, 0, 0, 0, 90, 35, 0);
      else Draw("STR", "Za "+ MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok),
        "Verdana", 11, 1, 0, 0, 0, 70, 35, 0);

      Draw("STR", "STAŁE PUNKTY SPRZEDAŻY", "Verdana", 12, 1, 0, 0, 0, 10, 45, 0);
      // The annex label depends on the range: a single month gives annex 8, and a multi-month
      // range gives annex 21. A range that crosses a year also draws that label at y 0 instead of
      // y 5.
      if (arok == brok)
      {
        if (amc == bmc)
          Draw("STR", "Załącznik nr 8", "Verdana", 12, 0, 0, 0, 0, 180, 5, 0);
        else Draw("STR", "Załącznik nr 21", "Verdana", 12, 0, 0, 0, 0, 170, 5, 0);
      }
      else Draw("STR", "Załącznik nr 21", "Verdana", 12, 0, 0, 0, 0, 170, 0, 0);
      // Indexes 6 and 7 of TFirma are miejsdata and godzmin from the A90 select.
      Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 170, 10, 0);
      Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 210, 15, 0);
      Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 185, 20, 0);
      LineMove(1, 45);
      // The selection block is printed at most once, on the first header after selekcja is set,
      // and the flag is then cleared. A00 sets it to false before the run.
      if (selekcja) { DruSel(); selekcja = false; }
        // These two rows form the five-column heading, and their texts must stay aligned with the
        // p01 and p02 cells that A01 and A00 print.
        DruP("p21", "Rodzaj kart", "Ilość", "Cena", "Wartość", "Wartość");
        DruP("p22", "postojowych", "sztuk", "jednostkowa", "sprzedaży", "sprz.z rab.");
   }
   //-------------------------------------
   public void A00()
   {
      // An unset checkbox is treated as unchecked, so by default the last p column, the value
      // after discount, is hidden.
      if (IsEmpty(wart2hide)) wart2hide = false;
      if (!wart2hide) ColumnHide("p", 4);
      selekcja = false;
      // The numbers 90 and 91 match the suffixes of A90 and A91.
      RunAlgor(raportShort, 90);
      Header(raportShort, 91);
      // param stays true only if A01 never runs. The check after the sort then still prints a
      // total row of zeros for an empty result.
      param = true;
      lp_2 = 0;
      // The running totals start from zero so that TablSum in A01 adds each printed row to a clean
      // accumulator.
      t2 = SqlZerujT(t2);
      TOrder = Tabl(0);
      TKumul = Tabl(1);
      // The rows are walked into t in the order given by TOrder, with TKumul controlling grouping,
      // and A01 is invoked for each row.
      SqlSorti("t", TOrder, TKumul);
      if (param)
      {
         DruP("p02", "OGÓŁEM", t2[5], "", t2[7], t2[8] );
      }
   }
   //-------------------------------------
public void A01()
   {
      // Clearing param marks that at least one row was printed, which stops A00 from printing a
      // second total.
      param = false;
      //typ='A' bilety jednorazowe
      //typ='B' zwroty
      //typ='C' wymiany
      //typ='D' duplikaty
      typ = t[0];
            // Only category A shows its own name from column 3. B, C and D get fixed labels, and
            // any other letter prints a blank name while still adding to the totals.
            if (typ == "A") naz = t[3];
      else if (typ == "B") naz = "ZWROTY";
      else if (typ == "C") naz = "WYMIANY";
      else if (typ == "D") naz = "DUPLIKATY";
      else naz = "";
      // Prints quantity, unit price, value and discounted value, which are columns 5 to 8 of the
      // query.
      DruP("p01", naz, t[5], t[6], t[7], t[8]);
      // The whole row is added into t2, but only positions 5, 7 and 8 are printed as totals. The
      // unit price has no total.
      t2 = TablSum(t2, t);
   }
   //-------------------------------------
public void A02()
   {
      //typ='A' bilety jednorazowe
      //typ='B' zwroty
      //typ='C' wymiany
      //typ='D' duplikaty
      if (typ == "A")
      {
         // typ holds the category of the last row handled by A01, so this total prints only when
         // that row was category A.
         DruP("p02", "OGÓŁEM", t2[5], "", t2[7], t2[8]);
      }
   }
   //-------------------------------------
   public void A99()
   {
      // These fields are shared settings read by WARS. They must be set before the call because
      // WARS receives several of them as arguments.
      choiceList = ""; dropDownStyle = 0; maskEdit = ""; widocznosc = 3; varName = "sli";
      fieldName = "indek"; parName = "kkk";
      maxLength = 14; numLength = 10; dotLength = 0;
      foreColor = "0;0;0"; backColor1 = "230;232;222"; backColor2 = "237;235;224"; gradientStyle = 0;
      oper = ""; equal = ""; lessThen = ""; greaterThen = "";
      // Registers the wart2hide checkbox that A00 reads to decide whether the discounted value
      // column is shown.
      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wart2hide", "", "", 1, "Kolumna wartości z rabatem", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
      ComboRokMc(true);
      ComboRokMc2(true);
   }
   //----------------------------------
   public override void Init()
   {
      // Each x row style has three cells of width 37, 5 and 43 characters, and each Rtf call adds
      // the next cell to its row style in call order.
      Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X" , Fonts.Tahoma10, Alignment.Center, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left  , true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X" , Fonts.Tahoma10, Alignment.Left  , true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left  , true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right , true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X" , Fonts.Tahoma10, Alignment.Left  , true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right , true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X" , Fonts.Tahoma10, Alignment.Left  , true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right , true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right , false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X" , Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // The heading rows p21 and p22 have five cells of width 25, 11, 16, 16 and 15 characters.
      // They match the five data cells of p00 to p02 by position.
      Rtf("p21", "25X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "11X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "16X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "16X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "15X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "25X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "11X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "16X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "16X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "15X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // DRUKOWANIE
      Rtf("p00", "25X"             , Fonts.CourierNew11, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // The quantity cell uses a format with no decimal places, while the three money cells keep
      // two decimal places.
      Rtf("p00", "##### ##0."      , Fonts.CourierNew11, Alignment.Right , true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "###### ### ##0.00", Fonts.CourierNew11, Alignment.Right , true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "###### ### ##0.00", Fonts.CourierNew11, Alignment.Right , true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "###### ### ##0.00", Fonts.CourierNew11, Alignment.Right , true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // p01 is the per-row style used by A01, and p02 is the total style used by A00 and A02. They
      // differ from p00 only in colour.
      Rtf("p01", "25X"            , Fonts.CourierNew11, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "##### ##0."     , Fonts.CourierNew11, Alignment.Right , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "###### ### ##0.00", Fonts.CourierNew11, Alignment.Right , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "###### ### ##0.00", Fonts.CourierNew11, Alignment.Right , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "###### ### ##0.00", Fonts.CourierNew11, Alignment.Right , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "25X"            , Fonts.CourierNew11, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "##### ##0."     , Fonts.CourierNew11, Alignment.Right , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "###### ### ##0.00", Fonts.CourierNew11, Alignment.Right , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "###### ### ##0.00", Fonts.CourierNew11, Alignment.Right , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "###### ### ##0.00", Fonts.CourierNew11, Alignment.Right , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // FORMAT
      // szer.strony,odstep od lewej,interlinia,wiersze separ.podwojne(0/4)
      Rozmiar(0, 0);
      Skala(1, 93);
      SeparatorBeforeFirstColumn("x04", false);
      // The FormatRow arguments follow the order given in the FORMAT comment above.
      FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      // komorka,top,bot,in/out,TopBorderKol,BottomBorderKol,kolor
      TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
      BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
      FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
      // p01 bilety jednorazowe /podsumowanie*
      FormatRow("p01",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
      // p02 podsum zwroty, wymiany
      FormatRow("p02",4,0,0,3,5,Fonts.CourierNew12,KnownColor.Black);
      // The heading rows get borders on both sides, so the two heading lines appear as one boxed
      // header above the data rows.
      FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
      FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("p01",0,0,0,2,KnownColor.Black);
      BottomBorder("p01",0,5,1,2,0,KnownColor.Black);
      // The total row p02 has heavier top and bottom borders than p01 rows, which sets the total
      // line apart.
      TopBorder("p02",0,5,1,4,KnownColor.Black);
      BottomBorder("p02",0,5,2,4,0,KnownColor.Black);
      TopBorder("p21",0,5,2,2,KnownColor.Black);
      BottomBorder("p21",0,5,2,2,0,KnownColor.Black);
      TopBorder("p22",0,5,2,2,KnownColor.Black);
      BottomBorder("p22",0,5,2,2,0,KnownColor.Black);
   }
   #endregion
}}

/*
 * Builds a report that sums, per warehouse and per document, the value of stock movements (ilosc
 * times cena0, each product rounded to two decimals), then prints detail lines, warehouse
 * subtotals and a grand total. A00 drives a run: it resets the counters, calls the query-building
 * step and the header step, then passes the open result to SqlSorti. A90 reads company data and
 * the document-type pattern before it builds the SQL. A01, A02 and A03 print the detail, subtotal
 * and grand-total lines and share the running totals w and w1 and the label mag. A99 defines the
 * date selection field, and Init declares the column formats and borders for the row styles.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Sikm01
{
  public class SIKM02: ReportBase
  {
    public SIKM02()
    {
    }

    public void A90()  //pobierz parametry+ przygotuj  SELECT
    {
      // Company data is read into TFirma first, because the same command is then reused for the
      // parameter query and the main select.
      this.SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
      this.SqlOpenQuery();
      TFirma = this.ReadSelect();
      // SIKM02DOK holds a regex list of document types; when it is null, coalesce yields '.', and
      // inside ^(.)$ that matches any typdo exactly one character long.
      SqlSetCommand("select coalesce(iksys.parametry('SIKM02DOK'::text),'.')");
      SqlOpenQuery();
      DOK=this.ReadSelect();
      // Returns one row per warehouse and document, with columns for the zero-padded code, the
      // warehouse label, the document label and the value. The left joins keep warehouses with no
      // matching movements, and coalesce gives those an empty document label and a value of 0.
      // Movements count only when opera contains 2 or 5 and the selection holds. The exists clause
      // still drops any warehouse with no combo entry for a matching document type whose opera is
      // not U. Rows are ordered by warehouse label, then by document label.
      s1= @"
            	  SELECT
            	  lpad(mag.magazyn,10,'0'),
            	  max(mag.magazyn||'-'||mag.nazwa) AS mg,
                   coalesce(max(dok.typdo||' - '||dok.nazwa),''),
                   coalesce(sum(round(ilosc*cena0,2)),0)
                   FROM mg_magazyny mag
                   left join mg_velsavik velsavik ON velsavik.id_mg_magazyny = mag.id  and velsavik.opera~'2|5' and  LEFTWHERE
            			and id_mg_dowody in (select  id from mg_dowody where typdo~'^(<DOK>)$')
                   LEFT JOIN mg_velsavik_pozycje poz ON poz.id_mg_velsavik = velsavik.id
                   LEFT JOIN mg_dowody dok on dok.id=velsavik.id_mg_dowody
                   where true
                   and exists (select 1 from mg_dowody_combo c
            			left join  mg_dowody d1 on d1.id=c.id_mg_dowody
            			where typdo~'^(<DOK>)$' and d1.opera<>'U' and c.id_mg_magazyny=mag.id
            		  )
                   group by mag.id,velsavik.id_mg_dowody
                   order by 2,3
            	";
      // The parameter text goes into the typdo patterns as it stands, so it must be valid regex
      // alternatives such as A|B.
      s1=Replace(s1,"<DOK>",DOK[0]);
      // LEFTWHERE sits inside the join condition, not the WHERE clause, so the selection filters
      // movements while warehouses that fail it still appear with value 0; with no selection it
      // becomes true, which keeps the AND chain valid SQL.
      if (WarSelekt != "")
      {
        s1=Replace(s1,"LEFTWHERE"," "+ WarSelekt +"");
      }
      else 
        s1=Replace(s1,"LEFTWHERE","true");
      
      // The query is left open for the sorting step that A00 starts after the header.
      this.SqlSetCommand(s1);
      SqlOpenQuery();
    }
//1 //pokaz naglowek
    public void A91()
    {
      raport_strona= true;
      raport_move= true;
      raport_nazwa= "Zestawienie wydań z podziałem na magazyny";
      raport_nazwa_rm1= "";
      raport_nazwa_rm2= "";
      raport_selekcja= true;
      // A00 sets selekcja to true, so it is still true while NAGLOWEK0 runs and is switched off
      // only afterwards.
      RunAlgor("NAGLOWEK0");
      selekcja  = false;
      // The column headings use the p01 style, whose three column widths are declared in Init.
      DruP("p01","Magazyn","Dokument","Wartość");
    }

    public void A00()
    {
      // w is the per-warehouse subtotal and w1 the grand total; both must start at zero, because
      // A01 only adds to them and nothing but A00 resets w1.
      lp  = 0;
      w  = 0;
      w1  = 0;
      selekcja = true;
      RunAlgor(raportShort, 90);//przygotowanie selecta
      Header(raportShort, 91);
      // t is the array that A01 reads row columns from, passed to SqlSorti by name together with
      // TOrder and TKumul.
      TOrder = Tabl(0);
      TKumul = Tabl(10, 0);
      this.SqlSorti("t", TOrder, TKumul);
    }//End of A00

    public void A01()  //wydruk szczegolu
    {
      lp  = lp + 1;
      DruP("p02", t[1], t[2], t[3]);
      // For example, rows of 100.00 and 50.25 for one warehouse leave w at 150.25 and raise w1 by
      // the same 150.25.
      w  = w + t[3];
      w1  = w1 + t[3];
      // mag keeps the warehouse label so that A02 can name the subtotal.
      mag  = t[1];
    }//End of A01

    public void A02()  // okres  RM1
    {
      // The label is whatever A01 last stored in mag, so it names the warehouse of the most recent
      // detail line. Resetting w and lp afterwards starts the next warehouse from zero.
      DruP("p03","Razem "+mag, "", w);
      w  = 0;
      lp  = 0;
    }//End of A02

    public void A03()  // okres  RM2
    {
      // w1 has built up across every warehouse since A00, because A02 never clears it.
      DruP("p03","", "Razem wszystkie magazyny",w1);

    }//End of A03

    public void A99()  // selekcja
    {
      choiceList  = "";
      dropDownStyle  = 0;
      maskEdit  = "";
      widocznosc  = 3;
      varName  = "kon";
      fieldName  = "magazyn";
      parName  = "kkk";
      maxLength  = 100;
      numLength  = 10;
      dotLength  = 0;
      foreColor  = "0;0;0";
      backColor1  = "230;232;222";
      backColor2  = "237;235;224";
      gradientStyle  = 0;
      oper  = "";
      equal  = "";
      lessThen  = "";
      greaterThen  = "";
      dat  = this.Now();
      dd  = this.Format(dat,"yyyy-MM-dd");
      // Declares one calendar field on velsavik.data labelled Zakres, defaulting to the operator =
      // and today's date as yyyy-MM-dd; the other arguments set its lengths, colours and
      // visibility.
      this.WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"velsavik.data","velsavik.data","velsavik.data", widocznosc, "Zakres", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
    }//End of A99

    public override void Init()
    {
      // Each Rtf call adds one column to the named row style, in order, so the three calls per
      // style match the three values each DruP call prints. The x styles use Courier in dark slate
      // gray, and the p styles use Arial in black.
      Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      Rtf("x01", "37X", Fonts.CourierNew10, Alignment.EnteredText, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      Rtf("x01", "5X", Fonts.CourierNew10, Alignment.EnteredText, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      Rtf("x01", "43X", Fonts.CourierNew10, Alignment.EnteredText, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Numeric, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      Rtf("x02", "5X", Fonts.CourierNew10, Alignment.EnteredText, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Numeric, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      Rtf("x03", "5X", Fonts.CourierNew10, Alignment.EnteredText, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Numeric, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Numeric, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      Rtf("p00", "28X", Fonts.Arial9, Alignment.EnteredText, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      Rtf("p00", "41X", Fonts.Arial9, Alignment.EnteredText, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      Rtf("p00", "15X", Fonts.Arial9, Alignment.EnteredText, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      Rtf("p01", "38X", Fonts.Arial9, Alignment.EnteredText, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      Rtf("p01", "50X", Fonts.Arial9, Alignment.EnteredText, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      Rtf("p01", "17X", Fonts.Arial9, Alignment.EnteredText, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      Rtf("p02", "38Z", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      Rtf("p02", "51Z", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

      // The numeric pattern follows the positive;negative;zero section layout with an empty zero
      // section, which in .NET formatting prints zero as blank.
      Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9, Alignment.Numeric, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      Rtf("p03", "38X", Fonts.Arial9Bold, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      Rtf("p03", "51X", Fonts.Arial9Bold, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

      Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9Bold, Alignment.Numeric, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      Skala(100, 100);
      SeparatorBeforeFirstColumn("x04", false);
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
      TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
      BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
      // The header, detail and total rows share the Courier 12 row settings and differ only in the
      // first argument, 4 for the header and 1 for the others.
      FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      TopBorder("p01", 0, 3, 2, 3, System.Drawing.KnownColor.Black);
      BottomBorder("p01", 0, 3, 2, 3, 0, System.Drawing.KnownColor.Black);
      TopBorder("p02", 0, 3, 0, 3, System.Drawing.KnownColor.Black);
      BottomBorder("p02", 0, 3, 0, 3, 0, System.Drawing.KnownColor.Black);
      TopBorder("p03", 0, 3, 0, 3, System.Drawing.KnownColor.Black);
      BottomBorder("p03", 0, 3, 0, 3, 0, System.Drawing.KnownColor.Black);
    }//End of Init()
  }
}

/*
 * Builds a printed summary of hours and overtime from work cost records for one year and month,
 * with one row per account plus a totals row. A99 declares the filter fields offered to the user.
 * A00 resets the counters and calls RunAlgor for this report with 90 and 91, the same numbers A90
 * and A91 carry: A90 builds and opens the query, and A91 sets the page title and column header. It
 * then sorts the result into "t". A01 prints each row and adds it into the running totals in t2,
 * which A02 prints at the end. Init defines the row styles that DruP uses.
 */
using System;

using System.Linq;
using System.Drawing;

using QualaTro.Algor;


namespace QualaTro.Report.H1.HrKartyPracy
{
  public class KARTYPRAC1: ReportBase
  {
      /// <summary>
      /// Each WARS call adds one filter field, reading the shared settings assigned just above. Its
      /// three name arguments give a key, the SQL column the condition applies to, and a parameter
      /// name.
      /// </summary>
      public  void A99()
      {

        choiceList="";
        dropDownStyle=0;
        maskEdit="";
        widocznosc=3;
        varName="kon";
        fieldName="s.konto";
        parName="kkk";
        maxLength=100;
        numLength=10;
        dotLength=0;
        foreColor="0;0;0";
        backColor1="230;232;222";
        backColor2="237;235;224";
        gradientStyle=0;
        oper="";
        equal="";
        lessThen="";
        greaterThen="";

        // The branch list comes from the inline query, with id as the value and opis as the shown
        // text. The filter column k.id_ka_oddzial uses alias k, which exists only inside A90's
        // subquery.
        WARS("ComboBox",maxLength,numLength,dotLength,"select id as v,opis as k from ka_oddzial",dropDownStyle,maskEdit,"id_ka_oddzial" ,"k.id_ka_oddzial", "id_ka_oddzial" ,widocznosc, "Oddział",foreColor, backColor1,backColor2,gradientStyle , oper, equal, lessThen, greaterThen );

        WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nazwisko","nazwisko", "nazwisko" ,widocznosc, "Nazwisko",foreColor, backColor1,backColor2,gradientStyle , oper, equal, lessThen, greaterThen );
        WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"imie"    ,"imie", "imie" ,widocznosc, "Imię",foreColor, backColor1,backColor2,gradientStyle , oper, equal, lessThen, greaterThen );
        // The filter column zl.konto is the raw account from the joined table, not the konto
        // computed in A90's query. It therefore matches before the '30' suffix is added.
        WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"konto"    ,"zl.konto", "konto" ,widocznosc, "Konto",foreColor, backColor1,backColor2,gradientStyle , oper, equal, lessThen, greaterThen );

        ComboRokMc(true);
      }

      public void A90()
      {

        // The inner select gives each cost row an account key. When zl.id is negative, the account
        // is kept as is. Otherwise '30' is appended, so with konto '401' and id 5 the key becomes
        // '40130'. If the left join finds no row, zl.id is null, the comparison is not true and
        // the else branch is taken. The outer query groups by that key, takes one description with
        // max, sums hours and overtime with sum_godziny, and turns null sums into 0.
        s1="\r\n            \tselect konto,max(opis),coalesce(sum_godziny(godziny),0),coalesce(sum_godziny(nadgodziny),0)" +
           "\r\n            \tfrom (" +
           "\r\n            \tselect case when zl.id<0 then zl.konto   else zl.konto||'30' end as konto," +
           "\r\n            \t\t  zl.opis,godziny,nadgodziny,p.nazwisko,p.imie,p.nr_prac,k.rok,mc" +
           "\r\n            \t\tfrom ka_koszty_zwse k" +
           "\r\n            \t\tleft join ka_umowy u on u.id=k.id_ka_umowy" +
           "\r\n            \t\tleft join ka_perso p on p.id=u.id_ka_perso" +
           "\r\n            \t\tleft join  kadry.kartypracyzlec zl on zl.id=k.id_sl_zlece" +
           "\r\n            \t\tWHERE k.rok=:_roki and k.mc=:_mies" +
           "\r\n            \t) f" +
           "\r\n            \t\tgroup by konto" +
           "\r\n            \t\torder by 1" +
           "\r\n            \t";
        // The user's filter is spliced into the inner WHERE, so it can use the aliases k, u, p and
        // zl. For example, "nazwisko='X'" gives "WHERE nazwisko='X' AND k.rok=...". Replace is
        // case-sensitive and hits every "WHERE", and the query holds only one.
        if(WarSelekt != "")
        {
          s1=s1.Replace("WHERE","WHERE "+WarSelekt+" AND ");
        }
        SqlSetCommand(s1);
        // The parameter names must match :_roki and :_mies in the SQL text, and both are bound as
        // short.
        SqlAddParameterT<short>("_roki",rokKala);
        SqlAddParameterT<short>("_mies",mcKala);
        SqlOpenQuery(0);
      }
      public void A91()
      {

        raport_strona = true;
        raport_move = true;
        raport_nazwa = "Zestawienie kart pracy wg. zleceń";
        raport_selekcja= true;

        // The first subtitle line shows the month and year the query was filtered by.
        raport_nazwa_rm1 = MiesiacRok (mcKala,rokKala);
        raport_nazwa_rm2 = "";

        RunAlgor("NAGLOWEK0" ,0);
        LineMove(1,2);
        // The five header texts match the five cells that Init defines for style p01.
        DruP("p01", "Lp.","Zlecenie","Opis","Godziny ","Nadgodziny");

      }

      public void A00()
      {
        // These must be reset before the rows are printed. lp numbers the rows from 1, and t2
        // holds four slots for the totals, of which A02 prints slots 2 and 3.
        sum=0;
        lp=0;
        t2=Tabl("","",0,0);

        raport = "KARTYPRAC1";
        RunAlgor(raport,90);
        // selekcja is true only while step 91 runs and is cleared again before the header and
        // footer are set.
        selekcja=true;
        RunAlgor(raport,91);
        selekcja=false;
        Header( raport,91);
        Footer(raport,92);
        // Both lists are built with Tabl(0) before SqlSorti, which takes "t" as the name for the
        // sorted rows.
        TOrder=Tabl(0);
        TKumul=Tabl(0);
        SqlSorti("t",TOrder,TKumul);
      }

      public void A01()
      {
        // lp is raised before printing, so the first row shows 1.
        lp=lp+1;
        // The indexes follow the query's column order: account, description, hours, overtime.
        DruP("p02",lp,t[0],t[1],t[2],t[3]);
        // Each row is added into t2, so after the last row t2[2] and t2[3] hold the summed hours
        // and overtime.
        t2=TablSum(t2,t);
      }
      public void A02()
      {
        // The totals row reuses style p02 with blank number and account cells, and places the
        // label in the description column.
        DruP("p02","","","Razem",t2[2],t2[3]);
      }
      /// <summary>
      /// Each Rtf call appends one cell to the named row style, with a width or format, font,
      /// alignment and colours. The styles p01, p02 and p03 each get five cells, matching the five
      /// values DruP is given for them.
      /// </summary>
      public override void Init()
      {


        Rtf("x00", "37X", Fonts.CourierNew10,  Alignment.Center, true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x00", "5X", Fonts.CourierNew10,  Alignment.Center, true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x00", "43X", Fonts.CourierNew10,  Alignment.Center, true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

        Rtf("x01", "37X", Fonts.CourierNew10,  Alignment.Left, true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x01", "5X", Fonts.CourierNew10,  Alignment.Left, true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x01", "43X", Fonts.CourierNew10,  Alignment.Left, true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

        Rtf("x02", "37X", Fonts.CourierNew10,  Alignment.Right, true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x02", "5X", Fonts.CourierNew10,  Alignment.Left, true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x02", "43X", Fonts.CourierNew10,  Alignment.Center, true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

        Rtf("x03", "37X", Fonts.CourierNew10,  Alignment.Right, true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x03", "5X", Fonts.CourierNew10,  Alignment.Left, true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x03", "43X", Fonts.CourierNew10,  Alignment.Right, true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

        Rtf("x04", "37X", Fonts.CourierNew10,  Alignment.Right, false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x04", "5X", Fonts.CourierNew10,  Alignment.Center, false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x04", "43X", Fonts.CourierNew10,  Alignment.Center, false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

        Rtf("p00", "4X", Fonts.Verdana8,  Alignment.Center, false,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p00", "16X", Fonts.Verdana8,  Alignment.Center, true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p00", "37X", Fonts.Verdana8,  Alignment.Center, true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p00", "8X", Fonts.Verdana8,  Alignment.Center, true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p00", "8X", Fonts.Verdana8,  Alignment.Center, true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        Rtf("p01", "3X", Fonts.Verdana8,  Alignment.Left, true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01", "19X", Fonts.Verdana8,  Alignment.Left, true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01", "19X", Fonts.Verdana8,  Alignment.Center, true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01", "8X", Fonts.Verdana8,  Alignment.Left, true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01", "8X", Fonts.Verdana8,  Alignment.Left, true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        Rtf("p02", "3X", Fonts.Verdana8,  Alignment.Center, true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p02", "19X", Fonts.Verdana8,  Alignment.Center, true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p02", "38Z", Fonts.Verdana8,  Alignment.Center, true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        // Both number cells use a three-part pattern with sections for positive, negative and zero
        // values, right-aligned.
        Rtf("p02", "{# ##0.00;-# ##0.00;}", Fonts.Verdana8,  Alignment.Right, true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p02", "{# ##0.00;-# ##0.00;}", Fonts.Verdana8,  Alignment.Right, true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        // p03 uses the same layout as p01 but in a bold font with number formats on the last two
        // cells.
        Rtf("p03", "3X", Fonts.Verdana8Bold,  Alignment.Center, true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p03", "19X", Fonts.Verdana8Bold,  Alignment.Center, true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p03", "19X", Fonts.Verdana8Bold,  Alignment.Center, true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p03", "{# ##0.00;-# ##0.00;}", Fonts.Verdana8Bold,  Alignment.Right, true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p03", "{# ##0.00;-# ##0.00;}", Fonts.Verdana8Bold,  Alignment.Right, true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        MarginesInit(1,5,5,1);
        Skala(1, 100);

        SeparatorBeforeFirstColumn("x04",false);

        // After the cells are defined, FormatRow, TopBorder and BottomBorder set each style's row
        // layout and borders. Each call applies only to the style named in it.
        FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10  ,KnownColor.DarkSlateGray);
        TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
        BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

        FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10  ,KnownColor.DarkSlateGray);
        FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10  ,KnownColor.DarkSlateGray);

        FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10  ,KnownColor.DarkSlateGray);
        BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);


        SeparatorBeforeFirstColumn("p00",false);
        FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12  ,KnownColor.Black);
        TopBorder("p01", 0, 5, 2, 3, KnownColor.Black);
        BottomBorder("p01", 0, 5, 2, 3, 0, KnownColor.Black);
        FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12  ,KnownColor.Black);
        TopBorder("p02", 0, 5, 1, 3,  KnownColor.Black);
        BottomBorder("p02", 0, 5, 1, 3, 0, KnownColor.Black);
        FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12  ,KnownColor.Black);
        TopBorder("p03", 0, 5, 0, 3, KnownColor.Black);
        BottomBorder("p03", 0, 5, 0, 3, 0, KnownColor.Black);


      }
  }
}

/*
 * Lists settlement entries whose NIP the database function modulf1.kompletacja_nip_roz returns as
 * wrong, one printed row per entry with the correct NIP beside it. A99 declares the two user
 * inputs, an account text box and a checkbox for correcting in settlements, named konto and popraw
 * like the fields the query binds. A00 drives the run: it resets the row counter, defaults popraw,
 * runs step 90 (the query in A90) and step 91 (the header in A91), and hands the result to
 * SqlSorti under the name t. A01 prints the current row of t. Init defines the column layouts p00,
 * p01 and p02 that the header and detail rows are printed with.
 */
using QualaTro.Algor;
using System.Drawing;
using Microsoft.CSharp.RuntimeBinder;
using ExpandoObject = System.Dynamic.ExpandoObject;

#pragma warning disable 162

namespace QualaTro.Report.F1.KsKontoWalid {
  public class NIPROZRACHUNKI:ReportBase {
    public void A90() {


        // The column list after the alias names and types the function's output, and its order
        // fixes the t indexes used in A01: t[0] is rok_kal through t[10] as nip_poprawny. The four
        // id columns after them are fetched but never printed. The two literal true arguments are
        // the same on every run.
        s2 = @"
             	select * from  modulf1.kompletacja_nip_roz(:rok::smallint,true,true,:_popraw::boolean,:_konto::varchar) xxx
              (rok_kal int2,mc_kal int2, nal_zob text,kontr_prac text,konto text,nr_dowodu text,kwota numeric(15,2),
              zlepr text, kp text,nip_bledny text,nip_poprawny text,id_bledny bigint,id_poprawny bigint,
              id bigint,id_ks_dekret bigint) order by konto,rok_kal,mc_kal
                  ";
        SqlSetCommand(s2);
        // Only _konto and _popraw are bound here; :rok is not bound in this method.
        SqlAddParameterT<string>("_konto", konto);
        SqlAddParameter("_popraw", popraw);
        SqlOpenQuery();
    }

    public void A91() {
        raport_strona = true; 
        raport_move = true;
        raport_nazwa = "Błędy NIP";
        raport_selekcja = true;   // drukować stronę z selekcją
        raport_nazwa_rm1 = "";
        raport_nazwa_rm2 = "";
        RunAlgor("NAGLOWEK0", 0);
        Draw("STR", "W rozrachunkach bieżących z(Kontrahentem/Pozostałe)", "Verdana", 11, 1, 0, 0, 0, 50, 25, 0);
        // Twelve captions, one for each p01 column format in Init and one for each value A01
        // prints.
        DruP("p01", "Lp", "Rok", "Mc", "N/Z", "K/I", "Konto", "Nr faktury", "Kwota", "K/P", "NIP Błędny", "K/P",
                    "NIP Poprawny");
    }

    public void A00() {
        licznik = 0;
        // Turns an empty popraw into false, so the :_popraw::boolean parameter bound in A90 always
        // gets a boolean; this has to happen before step 90 runs.
        popraw = IsEmpty(popraw)?false:popraw;
        RunAlgor(raportShort, 90);
        Header(raportShort, 91);
        // Both tables are passed to SqlSorti empty; the query itself already orders rows by konto,
        // rok_kal, mc_kal.
        TOrder = Tabl(0);
        TKumul = Tabl(0);
        SqlSorti("t", TOrder, TKumul);
    }

    public void A01() {
      // licznik fills the Lp column: it is reset to 0 in A00 and raised before printing, so the
      // first row shows 1, the second 2.
      licznik = licznik + 1;
      // The twelve values line up with the twelve p02 formats in Init: licznik, then t[0] to
      // t[10], so t[6] (kwota) lands on the numeric format and t[7], t[8] on the two red columns.
      DruP("p02", licznik, t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9],t[10]);
    }

    public void A99() {
      // These settings are passed to both WARS calls below.
      choiceList = "";
      dropDownStyle = 0;
      maskEdit = "";
      widocznosc = 3;
      varName = "kon";
      fieldName = "aa.konto";
      parName = "kkk";
      maxLength = 100;
      numLength = 10;
      dotLength = 0;
      foreColor = "0;0;0";
      backColor1 = "230;232;222";
      backColor2 = "237;235;224";
      gradientStyle = 0;
      oper = "";
      equal = "";
      lessThen = "";
      greaterThen = "";
      // The text box is named konto, like the field A90 binds as :_konto; it passes "201" where
      // the checkbox passes equal, which is empty.
      WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"konto","",
           "",1,"Konto księgowe",foreColor,backColor1,backColor2,gradientStyle,oper,"201",lessThen,
           greaterThen);
      // The checkbox is named popraw, the field that A00 defaults to false and A90 sends as
      // _popraw.
      WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"popraw","",
           "",1,"Czy poprawić w rozrachunkach",foreColor,backColor1,backColor2,gradientStyle,oper,equal,
           lessThen,greaterThen);
    }

      /// <summary>
      /// Each row name gets twelve Rtf entries, matching the twelve values every DruP call for that
      /// row passes; adding a printed column means adding an entry here and a value in DruP.
      /// </summary>
      public override void Init() {
        Rtf("p00","3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p00","4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p00","4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p00","2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p00","2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p00","11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p00","13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p00","8X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p00","2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p00","11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p00","2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p00","11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p01","3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p01","3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p01","2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p01","1X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p01","1X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p01","13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p01","11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p01","9X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p01","2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p01","7X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p01","2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p01","7X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p02","3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p02","3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p02","2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p02","1X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p02","1X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p02","13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        Rtf("p02","11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
        // The amount column is the only one with a numeric format, a smaller font and right
        // alignment.
        Rtf("p02","{###### ### ##0.00;-###### ### ##0.00;}", Fonts.Arial8, Alignment.Right,
            true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // The ninth and tenth p02 columns, t[7] and t[8] under the captions K/P and NIP Błędny,
        // are drawn in red; the last two stay black.
        Rtf("p02","2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red,
            KnownColor.White);
        Rtf("p02","7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red,
            KnownColor.White);
        Rtf("p02","2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black,
            KnownColor.White);
        Rtf("p02","7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black,
            KnownColor.White);
        MarginesInit(3,5,5,2);
        Skala(100,100);
        // Header and detail rows get the same FormatRow settings; their borders differ only in the
        // third argument, 2 for p01 and 0 for p02.
        FormatRow("p01",4,0,3,4,4,Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p02",4,0,3,4,4,Fonts.CourierNew12,KnownColor.Black);
        TopBorder("p01",0,12,2,4,KnownColor.Black);
        BottomBorder("p01",0,12,2,4,0,KnownColor.Black);
        TopBorder("p02",0,12,0,4,KnownColor.Black);
        BottomBorder("p02",0,12,0,4,0,KnownColor.Black);
        }
      }
}

/*
 * Builds a revenue summary report titled "Zestawienie przychodów" on ReportBase. A99 fills in the
 * attributes of one input parameter. A90 reads one row of company data into TFirma, and A91 draws
 * the page header and two column-header rows from it. A00 loads the context values, fills table A1
 * with one row per revenue line, prints it and adds a totals row. Init defines the cell layouts of
 * row styles p00–p04 and the page setup. Each data row is a label plus eight amounts, a "m-c" and
 * "narastająco" pair for each of three locations and for "Razem", matching the header rows.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Drawing;
using QualaTro.Algor;



namespace QualaTro.Algor.Koszty.Kosztyusz

{
  /// <summary>
  /// Report class whose methods are reached through the ReportBase members it calls and overrides,
  /// with Init as the one override shown.
  /// </summary>
  public class ZESTAWPRZUSZ : ReportBase
  {

    /// <summary>
    /// Sets every attribute of one report parameter and then calls ComboRokMc(true); each field is
    /// assigned on every call, so none keeps a value from an earlier setup.
    /// </summary>
    public void A99()
    {
      // Empty strings here and in the oper, equal, lessThen and greaterThen fields below leave
      // those attributes blank rather than unset.
      choiceList = "";
      dropDownStyle = 0;
      maskEdit = "";
      widocznosc = 3;
      varName = "kon";
      fieldName = "s.konto";
      parName = "kkk";
      // maxLength and numLength are both 10 and dotLength is 0, so the entry has ten characters
      // and no decimal places.
      maxLength = 10;
      numLength = 10;
      dotLength = 0;
      // Colours are written as three semicolon-separated numbers, for example "230;232;222" for
      // backColor1.
      foreColor = "0;0;0";
      backColor1 = "230;232;222";
      backColor2 = "237;235;224";
      gradientStyle = 0;
      oper = "";
      equal = "";
      lessThen = "";
      greaterThen = "";
      ComboRokMc(true);
    }

    /// <summary>
    /// Loads the company row that A91 prints; A91 indexes TFirma, so this must run first, as A00
    /// does before calling Header.
    /// </summary>
    public void A90()
    {
      // The column order fixes the TFirma indices used in A91: nazwa1 is 0, nazwa2 1, adres 2,
      // naznip 3, www_ik 4, mmrr_obl 5, miejsdata 6 and godzmin 7.
      SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
      // The same 0 is passed to SqlSetCommand, SqlOpenQuery and ReadSelect, so the command, the
      // open query and the read all use one slot.
      SqlOpenQuery(0, null);
      TFirma = ReadSelect(0);
    }

    /// <summary>
    /// Draws the page header from TFirma and the report period, then prints the two column-header
    /// rows p01 and p02 with the layouts set in Init.
    /// </summary>
    public void A91()
    {
      // The four company lines keep the same first coordinate, 5, while the second one steps 5, 9,
      // 13, 17, which stacks them one below another.
      Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
      Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
      Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
      Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
      // Index 4 is printed together with raportIdent; index 5, mmrr_obl, is read by A90 but drawn
      // nowhere here.
      Draw("STR", (TFirma[4]) + "      " + raportIdent, "Verdana", 8, 0, 55, 55, 55, 150, 5, 0);
      Draw("STR", "Zestawienie przychodów", "Verdana", 11, 1, 0, 0, 0, 140, 10, 0);
      // The period comes from MiesiacRok applied to mcKala and rokKala, the same fields that A00
      // passes to ZSINITO as "mc_kal" and "rok_kal".
      Draw("STR", "m-c " + (MiesiacRok(mcKala, rokKala)), "Verdana", 11, 1, 0, 0, 0, 143, 14, 0);
      Draw("STR", (TFirma[6]), "Verdana", 10, 0, 0, 0, 0, 240, 5, 0);
      Draw("STR", (TFirma[7]), "Verdana", 10, 0, 0, 0, 0, 270, 9, 0);
      // "NRS" is drawn with a pattern string instead of literal text, unlike the "STR" calls
      // above.
      Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 267, 12, 0);
      LineMove(3, "p01");
      // Each location name takes one cell and is followed by a blank cell, so in the p02 row below
      // every location spans a "m-c" and a "narastająco" column.
      DruP("p01", "Nazwa", "Katowice", "           ", "Bielsko-Biała", "            ", "Częstochowa", "", "Razem", "");
      DruP("p02", "     ", "m-c ", "narastająco", "m-c  ", "narastająco", "m-c", "narastająco", "m-c", "narastająco");
    }


    /// <summary>
    /// Only sets the shared field x to 1.
    /// </summary>
    public void A92()
    {
      x = 1;
    }

    /// <summary>
    /// Builds and prints the report body: it registers context values, reads the company row, emits
    /// the header, adds 23 rows to table A1, prints them as p03 rows and prints their sum as a p04
    /// row.
    /// </summary>
    public void A00()
    {

      // aaa is the key for every ZSINITO call below; the first call passes only the key, and the
      // others pass a name, a field and the same key.
      aaa = id_users_mc;
      ZSINITO(this, aaa);
      ZSINITO(this, "rok_kal", rokKala, aaa);
      ZSINITO(this, "mc_kal", mcKala, aaa);
      ZSINITO(this, "rok", arok, aaa);
      ZSINITO(this, "mc", amc, aaa);
      // A90 runs before Header so that TFirma is filled by the time the header text is drawn.
      A90();

      Header("ZESTAWPRZUSZ", 91);
      // Each row's eight OO codes follow the column order of p01 and p02; in the per-location
      // pairs the digit after "700" goes 1, 2, 3, and the "Razem" pair puts a dot in that place.
      DTVAdd("A1", "Par. 075 - wynajem 	", OO("hm700101"), OO("sm700101"), OO("hm700201"), OO("sm700201"), OO("hm700301"), OO("sm700301"), OO("hm700.01"), OO("sm700.01"));
      DTVAdd("A1", "Par.083 - usługi     ", OO("hm700102"), OO("sm700102"), OO("hm700202"), OO("sm700202"), OO("hm700302"), OO("sm700302"), OO("hm700.02"), OO("sm700.02"));
      DTVAdd("A1", "Archiwum             ", OO("hm700103"), OO("sm700103"), OO("hm700203"), OO("sm700203"), OO("hm700303"), OO("sm700303"), OO("hm700.03"), OO("sm700.03"));
      DTVAdd("A1", "Stołówka             ", OO("hm700104"), OO("sm700104"), OO("hm700204"), OO("sm700204"), OO("hm700304"), OO("sm700304"), OO("hm700.04"), OO("sm700.04"));
      // The Bufet row is the exception: its first pair and its "Razem" pair are expressions that
      // add and subtract several codes, and its second and third pairs use "hm000" and "sm000".
      DTVAdd("A1", "Bufet                ", OO("hm730-hw731+hm700115"), OO("sm730-sw731+sm700115"), OO("hm000"), OO("sm000"), OO("hm000"), OO("sm000"), OO("hm730-hw731+hm700.15"), OO("sm730-sw731+sm700.15"));
      DTVAdd("A1", "Poligrafia          ", OO("hm700105"), OO("sm700105"), OO("hm700205"), OO("sm700205"), OO("hm700305"), OO("sm700305"), OO("hm700.05"), OO("sm700.05"));
      DTVAdd("A1", "Wynajem sali         ", OO("hm700106"), OO("sm700106"), OO("hm700206"), OO("sm700206"), OO("hm700306"), OO("sm700306"), OO("hm700.06"), OO("sm700.06"));
      DTVAdd("A1", "Parking      	     ", OO("hm700107"), OO("sm700107"), OO("hm700207"), OO("sm700207"), OO("hm700307"), OO("sm700307"), OO("hm700.07"), OO("sm700.07"));
      DTVAdd("A1", "Wynajem autokarów     ", OO("hm700108"), OO("sm700108"), OO("hm700208"), OO("sm700208"), OO("hm700308"), OO("sm700308"), OO("hm700.08"), OO("sm700.08"));
      DTVAdd("A1", "Dzienniki urzędowe    ", OO("hm700109"), OO("sm700109"), OO("hm700209"), OO("sm700209"), OO("hm700309"), OO("sm700309"), OO("hm700.09"), OO("sm700.09"));
      DTVAdd("A1", "Usługi gastronomiczne ", OO("hm700110"), OO("sm700110"), OO("hm700210"), OO("sm700210"), OO("hm700310"), OO("sm700310"), OO("hm700.10"), OO("sm700.10"));
      DTVAdd("A1", "Usługi pozostałe      ", OO("hm700111"), OO("sm700111"), OO("hm700211"), OO("sm700211"), OO("hm700311"), OO("sm700311"), OO("hm700.11"), OO("sm700.11"));
      DTVAdd("A1", "Jednostka macierzyta  ", OO("hm700112"), OO("sm700112"), OO("hm700212"), OO("sm700212"), OO("hm700312"), OO("sm700312"), OO("hm700.12"), OO("sm700.12"));
      DTVAdd("A1", "Usługi łączności      ", OO("hm700113"), OO("sm700113"), OO("hm700213"), OO("sm700213"), OO("hm700313"), OO("sm700313"), OO("hm700.13"), OO("sm700.13"));
      DTVAdd("A1", "Usługi transportowe   ", OO("hm700114"), OO("sm700114"), OO("hm700214"), OO("sm700214"), OO("hm700314"), OO("sm700314"), OO("hm700.14"), OO("sm700.14"));
      DTVAdd("A1", "Ochrona  	           ", OO("hm700116"), OO("sm700116"), OO("hm700216"), OO("sm700216"), OO("hm700316"), OO("sm700316"), OO("hm700.16"), OO("sm700.16"));
      DTVAdd("A1", "Wynajem pomieszczeń UM", OO("hm700117"), OO("sm700117"), OO("hm700217"), OO("sm700217"), OO("hm700317"), OO("sm700317"), OO("hm700.17"), OO("sm700.17"));
      DTVAdd("A1", "Zwrot kosztów PPUP     ", OO("hm700118"), OO("sm700118"), OO("hm700218"), OO("sm700218"), OO("hm700318"), OO("sm700318"), OO("hm700.18"), OO("sm700.18"));
      DTVAdd("A1", "Usługi fotograficzne   ", OO("hm700119"), OO("sm700119"), OO("hm700219"), OO("sm700219"), OO("hm700319"), OO("sm700319"), OO("hm700.19"), OO("sm700.19"));
      DTVAdd("A1", "Catering               ", OO("hm700120"), OO("sm700120"), OO("hm700220"), OO("sm700220"), OO("hm700320"), OO("sm700320"), OO("hm700.20"), OO("sm700.20"));
      DTVAdd("A1", "Szkolenia              ", OO("hm700121"), OO("sm700121"), OO("hm700221"), OO("sm700221"), OO("hm700321"), OO("sm700321"), OO("hm700.21"), OO("sm700.21"));
      // This row and the next use codes that end in dots rather than a two-digit suffix, following
      // the same 1, 2, 3 and dot pattern for the four pairs.
      DTVAdd("A1", "Przychody finansowe    ", OO("hm7501.."), OO("sm7501.."), OO("hm7502.."), OO("sm7502.."), OO("hm7503.."), OO("sm7503.."), OO("hm750..."), OO("sm750..."));
      DTVAdd("A1", "Przychody operacyjne    ", OO("hm7601.."), OO("sm7601.."), OO("hm7602.."), OO("sm7602.."), OO("hm7603.."), OO("sm7603.."), OO("hm760..."), OO("sm760..."));
      // Nine indices, one for each p03 cell: the label and the eight amounts.
      tp = Tabl(1, 2, 3, 4, 5, 6, 7, 8, 9);
      // Prints every row of A1 using row style p03 and the column list stored in tp.
      DTVDru("A1", "p03", "tp");
      // The sum row is stored under the name "Razem" and then read back by DTVTabl on the next
      // line.
      DTVSum("A1", "Razem", "Razem");
      T = DTVTabl("Razem", "Razem");
      // T[2] to T[9] fill the eight amount cells after the label, so T[0] and T[1] are not
      // printed.
      DruP("p04", "Razem ", T[2], T[3], T[4], T[5], T[6], T[7], T[8], T[9]);
    }




    /// <summary>
    /// Defines each row style as an ordered list of cells, where each Rtf call appends one cell
    /// with its width or number format, font, alignment and colours, and then sets the margins,
    /// orientation, scale, row formats and borders.
    /// </summary>
    public override void Init()
    {

      // p00 gets nine cells with a width of 34 for the first and 13 for each of the rest; none of
      // the methods shown print p00.
      Rtf("p00", "34X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "13X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "13X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "13X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p00", "13X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "13X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "13X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "13X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "13X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p01 has nine cells, a 34-wide label and eight 15-wide cells; the boolean argument
      // alternates false and true so that it differs between the location-name cells and the blank
      // cells that follow them.
      Rtf("p01", "34X", Fonts.Arial8, Alignment.Center_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "15X", Fonts.Arial8, Alignment.Center_H, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "15X", Fonts.Arial8, Alignment.Center_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "15X", Fonts.Arial8, Alignment.Center_H, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "15X", Fonts.Arial8, Alignment.Center_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "15X", Fonts.Arial8, Alignment.Center_H, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "15X", Fonts.Arial8, Alignment.Center_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "15X", Fonts.Arial8, Alignment.Center_H, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "15X", Fonts.Arial8, Alignment.Center_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


      // p02 repeats the p01 widths, with the boolean set to true in every cell.
      Rtf("p02", "34X", Fonts.Arial8, Alignment.Center_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "15X", Fonts.Arial8, Alignment.Center_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "15X", Fonts.Arial8, Alignment.Center_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "15X", Fonts.Arial8, Alignment.Center_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "15X", Fonts.Arial8, Alignment.Center_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "15X", Fonts.Arial8, Alignment.Center_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "15X", Fonts.Arial8, Alignment.Center_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "15X", Fonts.Arial8, Alignment.Center_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "15X", Fonts.Arial8, Alignment.Center_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);



      // p03 is the data row: the label cell is followed by eight money cells.
      Rtf("p03", "34X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The .NET format has three sections, for positive, negative and zero; the single space in
      // the last section prints zero as a blank, and the literal spaces between the # groups
      // separate the thousands.
      Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


      // p04 is the totals row, using Arial8Bold throughout; its label cell is 33 wide while the
      // other row styles use 34.
      Rtf("p04", "33X", Fonts.Arial8Bold, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Money, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // The layout is applied to the page only after all the cells have been defined.
      MarginesInit(3, 5, 5, 2);
      Orientacja(true);
      Skala(100, 100);
      // Every row style gets its own FormatRow call with the same trailing arguments; only the
      // second argument differs, being 2, 1, 4 and 4.
      FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p04", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      // Each of the four printed row styles gets a top and a bottom border with the same
      // arguments, 0 and 9 among them.
      TopBorder("p01", 0, 9, 0, 3, KnownColor.Black);
      BottomBorder("p01", 0, 9, 0, 3, 0, KnownColor.Black);

      TopBorder("p02", 0, 9, 0, 3, KnownColor.Black);
      BottomBorder("p02", 0, 9, 0, 3, 0, KnownColor.Black);

      TopBorder("p03", 0, 9, 0, 3, KnownColor.Black);
      BottomBorder("p03", 0, 9, 0, 3, 0, KnownColor.Black);

      TopBorder("p04", 0, 9, 0, 3, KnownColor.Black);
      BottomBorder("p04", 0, 9, 0, 3, 0, KnownColor.Black);

    }
  }
}

/*
 * Builds a printable settlement form for a cash advance, with an empty expense table the holder
 * fills in by hand. A00 is the entry point. It reads the selected record's fields and stops with a
 * message if the first field is empty. Otherwise A90 loads company data, the configured company id
 * and the advance row. The page header and footer are then registered, and A01 and A93 draw the
 * table and the form. Init defines the row styles p00–p08 that every DruP call later relies on;
 * each call's value count matches the column count defined there.
 */
using System.Drawing;
using System.Linq;
using QualaTro.Algor;

// *********************************
// wydruk dla kasy - rozliczenie zaliczek
// *********************************
namespace QualaTro.Report.F1.LanbeNor
{
  /// <summary>
  /// State is shared through fields read across methods: TFirma, TIdFirm and KoPe are filled by
  /// A90, and pocz_rap and kon_rap are set by A00 for the header and footer rows.
  /// </summary>
  public class BKR04RAPDR1C : ReportBase
  {
    //----------------------------
    public void A90()
    {
      //---- Firma
      SqlSetCommand(@"SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ");
      // TFirma is indexed in SELECT column order: 0 nazwa1 through 9 godzmin. A91 draws indices
      // 0–5, 8 and 9.
      SqlOpenQuery(1);
      this.TFirma = ReadSelect(1);
      //---- Id firmy główny
      SqlSetCommand(" SELECT idfirm FROM iksys.nf_cnf order by id desc limit 1 ");
      SqlOpenQuery(2);
      // Only the first value is read later. A93 compares TIdFirm[0] with "USZ" to drop the "( data
      // )" labels. Ordering by id descending with limit 1 picks the row with the highest id.
      this.TIdFirm = ReadSelect(2);
      //--- odczyt danych zaliczki
      h0 =@"
            select coalesce(kope.kp,'') 							as kp,
            	  zali.nr_zal  								as nr_zal,
            	  to_char(zali.d_pobrania,'dd.mm.yyyy'::text)		as data,
            	  coalesce(zali.kwota,0.00)						as kwota,
            	  zali.status                                        as status,
            	  coalesce(zali.kwota-(select sum(kwota) from ks_zaliczka_roz where id_ks_zaliczka=zali.id),0.0)  as wp	,
            	  anul,
            	  coalesce(zali.kwotaw,0.00)						as kwotaw,
            	  w.symbw,
                   k.nazwisko||' '||k.imie
            from v_zaliczka zali
            left join kontr_perso  kope on (zali.id_kontr_perso=kope.id)
            left join ka_perso k on k.id=kope.id_perso
            left join ks_waluta w on w.id=zali.id_ks_waluta
            where zali.id_ks_kasa_poz=:_id";
      // wp is the advance amount minus the sum of its settlement rows. With kwota 500 and
      // settlements of 200 and 120 it is 180. With no settlement rows the subtraction yields null,
      // so coalesce makes it 0.0, not 500. The name is nazwisko, a space, then imie.
      SqlSetCommand(h0);
      // TZ[1] is the id read from the selected record in A00. The query therefore returns the
      // advance rows tied to that cash entry.
      SqlAddParameter("_id", TZ[1]);
      SqlOpenQuery(3);
      // KoPe follows the SELECT order: 0 kp, 1 nr_zal, 2 data, 3 kwota, 4 status, 5 wp, 6 anul, 7
      // kwotaw, 8 symbw, 9 the joined surname and first name.
      this.KoPe = ReadSelect(3);
    }
    //-----------------------------
    public void A91()
    {
      //---- Dane Firmy
      Draw("STR", TFirma[0], "Arial", 10, 0, 0, 0, 0, 10, 5, 0);
      // Company lines are stacked at the same x, 4 units apart. The address line joins adres and
      // numer with a space.
      Draw("STR", TFirma[1], "Arial", 10, 0, 0, 0, 0, 10, 9, 0);
      Draw("STR", TFirma[2], "Arial", 10, 0, 0, 0, 0, 10, 13, 0);
      Draw("STR", TFirma[3] + " " + TFirma[4], "Arial", 10, 0, 0, 0, 0, 10, 17, 0);
      Draw("STR", TFirma[5], "Arial", 10, 0, 0, 0, 0, 10, 21, 0);
      // miejsdata and godzmin are placed at the right edge in Verdana, level with the top lines.
      Draw("STR", TFirma[8], "Verdana", 10, 0, 0, 0, 0, 240, 5, 0);
      Draw("STR", TFirma[9], "Verdana", 10, 0, 0, 0, 0, 273, 9, 0);
      Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 170, 12, 0);
      LineMove(1, 20);
      // pocz_rap holds "Poczatek raportu" only during the first header. A00 clears it afterwards,
      // so later pages print the p07 row empty.
      DruP("p07", pocz_rap);
      LineMove(1, 2);
    }
    //-----------------------------
    public void A93()
    {
      // Every element is placed at a fixed x,y position, so moving one label means checking its
      // neighbours at the same y.
      Draw("STR", "ROZLICZENIE", "Arial", 14, 0, 0, 0, 0, 90, 30, 0);
      Draw("STR", "ZALICZKI", "Arial", 14, 0, 0, 0, 0, 95, 35, 0);
      // When anul is set, a large grey "Zaliczka anulowana" is drawn over the form.
      if (KoPe[6]) Draw("STR", "Zaliczka anulowana", "Verdana", 50, 0, 160, 160, 160, 53, 20, 45);
      Draw("STR", "Nr zaliczki", "Arial", 12, 0, 0, 0, 0, 155, 30, 0);
      Draw("STR", KoPe[1], "Arial", 12, 1, 0, 0, 0, 155, 35, 0);
      Draw("STR", "Dnia:", "Arial", 12, 0, 0, 0, 0, 120, 48, 0);
      Draw("STR", KoPe[2], "Arial", 12, 0, 0, 0, 0, 132, 48, 0);
      Draw("STR", "Pan (i) :", "Arial", 11, 0, 0, 0, 0, 20, 53, 0);
      Draw("STR", KoPe[9], "Arial", 11, 1, 0, 0, 0, 40, 53, 0);
      Draw("STR", "Zaliczka:", "Arial", 11, 0, 0, 0, 0, 20, 60, 0);
      // The advance amount is printed with the grouped pattern, followed by a fixed "zł/gr" unit.
      Draw("STR", Format(KoPe[3], "999 999 999,99"), "Arial", 11, 0, 0, 0, 0, 60, 60, 0);
      Draw("STR", "zł/gr", "Arial", 11, 0, 0, 0, 0, 80, 60, 0);
      // The second amount row appears only when a currency amount exists. It shows kwotaw and the
      // currency symbol from ks_waluta. At 0 the row is skipped, matching the column hidden in
      // A00.
      if (KoPe[7] != 0m)
      {
        Draw("STR", KoPe[7], "Arial", 11, 0, 0, 0, 0, 60, 66, 0);
        Draw("STR", KoPe[8], "Arial", 11, 0, 0, 0, 0, 80, 66, 0);
      }
      Draw("STR", "Załączone dowody sprawdzone pod", "Arial", 11, 0, 0, 0, 0, 130, 60, 0);
      Draw("STR", "względem merytorycznym", "Arial", 11, 0, 0, 0, 0, 138, 63, 0);
      Draw("STR", "Wydatkowano wg:", "Arial", 10, 0, 0, 0, 0, 20, 71, 0);
      Draw("STR", "( zestawienie niżej ):", "Arial", 10, 0, 0, 0, 0, 20, 76, 0);
      Draw("STR", ".....................................................", "Arial", 11, 0, 0, 0, 0, 130, 71, 0);
      // For company id "USZ" the date captions are omitted, leaving only the signature captions.
      if (TIdFirm[0] != "USZ") Draw("STR", "( data )", "Arial", 10, 2, 0, 0, 0, 135, 74, 0);
      Draw("STR", "( podpis )", "Arial", 10, 2, 0, 0, 0, 163, 74, 0);
      Draw("STR", "Do wypłaty/zwrotu:", "Arial", 10, 2, 0, 0, 0, 20, 102, 0);
      Draw("STR", "", "Arial", 11, 0, 0, 0, 0, 60, 102, 0);
      Draw("STR", "zł/gr", "Arial", 11, 0, 0, 0, 0, 80, 102, 0);
      Draw("STR", "Zestawienie i załączone dowody sprawdzono", "Arial", 11, 0, 0, 0, 0, 125, 90, 0);
      Draw("STR", "pod względem formalnym i rachunkowym", "Arial", 11, 0, 0, 0, 0, 128, 93, 0);
      Draw("STR", ".....................................................", "Arial", 11, 0, 0, 0, 0, 130, 101, 0);
      if (TIdFirm[0] != "USZ") Draw("STR", "( data )", "Arial", 10, 2, 0, 0, 0, 135, 104, 0);
      Draw("STR", "( podpis )", "Arial", 10, 2, 0, 0, 0, 163, 104, 0);
      Draw("STR", ".....................................................", "Arial", 11, 0, 0, 0, 0, 20, 125, 0);
      Draw("STR", ".....................................................", "Arial", 11, 0, 0, 0, 0, 110, 125, 0);
      // The same "USZ" rule picks between the signature captions with and without the word "data".
      if (TIdFirm[0] != "USZ") 
      {
        Draw("STR", "( data i podpis kasjera )", "Arial", 10, 2, 0, 0, 0, 30, 129, 0);
        Draw("STR", "( data i podpis pobierającego )", "Arial", 10, 2, 0, 0, 0, 115, 129, 0);
      }
      else
      {
        Draw("STR", "( podpis kasjera )", "Arial", 10, 2, 0, 0, 0, 30, 129, 0);
        Draw("STR", "( podpis pobierającego )", "Arial", 10, 2, 0, 0, 0, 115, 129, 0);
      }
    }
    //-----------------------------
    public void A92()
    {
      // Prints the p08 end row with kon_rap. The text stays empty until A00 sets "Koniec raportu"
      // after the body is drawn.
      DruP("p08", kon_rap);
    }
    //-----------------------------
    public void A00()
    {
      //---parametry użytkownika
      lp = 0; i = 1;
      // TZ[0] is rodz_zal and TZ[1] is the id used as the query parameter in A90.
      TZ=ReadField("rodz_zal","id");
      // An empty rodz_zal means no advance was issued for the record. Only a message is shown, and
      // no query or drawing runs.
      if (IsEmpty(TZ[0]))
      {
        ShowM("Drukowanie rozliczenia możliwe tylko dla \n rekordów z wystawioną zaliczką.", "Kasa", 0, 0);
      }
      else
      {
        //-----------------------------
        sum_kw_wal = 0m;
        // Both texts must be set before A90 and Header, so that the first header prints the start
        // marker.
        pocz_rap = "Poczatek raportu"; kon_rap = "";
        raport = "BKR04RAPDR1C";
        // A90 must run first, because A91, A93 and the checks below read TFirma, TIdFirm and KoPe.
        // The numbers 91 and 92 passed to Header and Footer match A91 and A92.
        A90(); Header(raport, 91);
        Footer(raport, 92);
        // A01 draws the expense table before A93 draws the form heading and signature blocks above
        // it.
        A01();
        A93();
        pocz_rap = "";
        // When the currency amount is 0, the "Kwota waluty" column is hidden.
        if (KoPe[7]==0) ColumnHide("p05", "Kwota waluty", false);
        kon_rap = "Koniec raportu";
      }
    }
    //------------------------------------------
    public void A01()
    {
      //---naglowek zaliczek
        lp = lp + 1;
        // lp starts at 0 in A00, so the title and p01 column headings are drawn only on the first
        // call.
        if (lp == 1)
        {
          Draw("STR", "Zestawienie wydatków ( dokumentów )", "Arial", 13, 0, 0, 0, 0, 65, 150, 0);
          LineMove(4, 31);
          DruP("p01", " ", "LP", "NIP", "Nr faktury", "Kwota", "Kwota $$","Data");
        }
        // Twenty numbered blank p02 rows are printed, and the spent amounts are entered by hand.
        // The loop's i hides the field of the same name.
        for (int i=1;i<=20;++i)
        DruP("p02", "", i, " ", " ", " ", " ", " " );
        // The closing p03 row carries only the "Razem:" caption in its fourth column, and its
        // amount cells stay blank.
        DruP("p03", " ", "", "","Razem:", " ", " " , " ");
    }

    //  -------------------------------------
    public override void Init()
    {
      // p00 is styled in red with seven columns.
      Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "14X", Fonts.Arial8, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "28X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "15X", Fonts.Arial8, Alignment.Top, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "14X", Fonts.Arial8, Alignment.Top, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "13X", Fonts.Arial8, Alignment.Top, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // p01 has seven columns, matching the seven headings passed in A01: blank, LP, NIP, Nr
      // faktury, Kwota, Kwota $$, Data.
      Rtf("p01", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "14X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "28X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "15X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "13X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "13X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p02 repeats the p01 widths, so data cells line up under the headings. Its fifth and sixth
      // columns are numeric.
      Rtf("p02", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "28X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The pattern has positive;negative;zero sections, so a zero amount is shown as a blank and
      // a negative one with a leading minus.
      Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p03 uses the same widths as p02, so "Razem:" and the totals fall under the description and
      // amount columns.
      Rtf("p03", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "14X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "28X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "13X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);


      // p07 and p08 have identical eight-column layouts in CadetBlue, used for the start and end
      // marker rows.
      Rtf("p07", "10X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p07", "1X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p07", "18X", Fonts.Arial9, Alignment.Top, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p07", "3X", Fonts.Arial9, Alignment.Top, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p07", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p07", "19X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p07", "19X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p07", "19X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

      Rtf("p08", "10X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p08", "1X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p08", "18X", Fonts.Arial9, Alignment.Top, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p08", "3X", Fonts.Arial9, Alignment.Top, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p08", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p08", "19X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p08", "19X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p08", "19X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      

     

      // The separator before the first column is turned off for every table style printed by DruP.
      SeparatorBeforeFirstColumn("p01", false);
      SeparatorBeforeFirstColumn("p02", false);
      SeparatorBeforeFirstColumn("p03", false);
      SeparatorBeforeFirstColumn("p07", false);
      SeparatorBeforeFirstColumn("p08", false);
      //-------------------
      FormatRow("p01", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p01", 0, 14, 0, 3, KnownColor.Black);
      BottomBorder("p01", 0, 14, 0, 3, 0, KnownColor.Black);

      FormatRow("p02", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p02", 1, 7, 0, 3, KnownColor.Black);
      BottomBorder("p02", 1, 7, 0, 3, 0, KnownColor.Black);

      FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p03", 4, 6, 0, 3, KnownColor.Black);
      BottomBorder("p03", 4, 6, 0, 3, 0, KnownColor.Black);
    }
  }
}

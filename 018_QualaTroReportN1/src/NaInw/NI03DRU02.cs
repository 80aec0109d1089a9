/*
 * Builds a printed stock-count sheet for one record selected by the :NI03.id parameter. A header
 * query fills TGr with sheet, register and place data, and an item query supplies the position
 * rows. A00 drives the run: it zeroes four running totals, runs steps 90 and 91 in that order so
 * TGr is filled before the title and committee block read it, then sets up sorting and number
 * formatting. A01 prints an item row from the current record t and adds its quantities and rounded
 * values to the totals, and A02 prints the RAZEM row from those totals followed by the signature
 * block. Init declares the columns, number formats and borders of the row styles the other methods
 * print.
 */
using QualaTro.Algor;
using System.Drawing;
namespace QualaTro.Report.N1.NaInw
{
    public class NI03DRU02 : ReportBase
    {

     public void A90(){
      // Header query. The :NI03.id filter sits in the inner join's ON clause, and the place is
      // left-joined, so a sheet with no place still returns a row with null place columns.
      // ReadSelect(0) below keeps the columns by position, and A91 and A00 rely on this order: 0
      // id, 2 inventory date, 3 and 4 count start and end, 5 and 6 register code and name, 9 to 12
      // committee, 13 materially responsible person, 17 barcode flag.
      s1 = @"
                  SELECT 	ark.id,
            			grupa,
            			to_char(d_inw,'dd.MM.yyyy r.'),
            			to_char(d_spisu_od,'dd.MM.yyyy r.'),
            			to_char(d_spisu_do,'dd.MM.yyyy r.'),
            			rej.rejestr,
            			rej.nazwa as rej_nazwa,
            			mie.miejsce,
            		     mie.opis as miejsce_opis,
            			ark.przewodniczacy,
            		     ark.czlonek1,
            			ark.czlonek2,
            			ark.czlonek3,
            			ark.os_materialna,
            			ark.os_rozliczajaca,
            			to_char(ark.d_spisu_od,'dd.MM.yyyy r.'),
            			to_char(ark.d_spisu_do,'dd.MM.yyyy r.'),
            			coalesce(rej.b_kody,false)
                  FROM narz.v_na_asn_zc ark
                  JOIN na_rejestry rej ON ark.id_na_rejestry = rej.id and ark.id = :NI03.id
                  LEFT JOIN na_miejsca mie on ark.id_na_miejsca = mie.id
            	";
      SqlSetCommand(s1);
      SqlOpenQuery();
      // TGr must be read here, before s1 and the command are replaced by the item query.
      TGr = ReadSelect(0);
      // Item query. The positions A01 reads from t match this column order: 5 price, 6 and 7
      // quantities. Coalescing them to 0 keeps the products in A01 from meeting a null. The sort
      // key is text, so adding 1000000 gives every lporz seven digits. For example, 9 and 12
      // become "1000009" and "1000012" and order as numbers do, while "9" and "12" compared as
      // text would put 12 first. This holds while lporz stays below 9000000.
      s1 = @"
                 SELECT 	poz.lporz,
            			sl.indek,
            			poz.kod_kreskowy,
            			sl.nazwa,
            			jmiar.jmiar,
            			coalesce(cena,0),
            			coalesce(poz.i_spisana_n,0),
            			coalesce(poz.i_narzedziowni,0),
            			coalesce(poz.i_spisana_u,0),
            			coalesce(poz.i_uzytkowaniu,0),
            			coalesce(poz.i_kartotek,0),
            			(1000000+poz.lporz)::text as sort
                  FROM na_asn_zc_poz poz
                  JOIN na_slin sl on sl.id = poz.id_na_slin
                  LEFT JOIN na_jmiar jmiar ON sl.id_na_jmiar = jmiar.id
            	 WHERE  poz.id_na_asn_zc = :NI03.id
                  ORDER BY sort
            	";
      SqlSetCommand(s1);
      // The item query stays open here. A00 passes it to SqlSorti only after the header and column
      // titles are printed.
      SqlOpenQuery();
     }

     public void A91(){
      raport_strona = true;
      raport_move = true;
      // The title combines the sheet id (TGr[0]) with the formatted inventory date (TGr[2]). The
      // subtitle below uses the register code and name (TGr[5], TGr[6]).
      raport_nazwa = "ARKUSZ SPISU Z NATURY NR " + TGr[0] + " NA DZIEŃ " + TGr[2];
      raport_selekcja = true;
      raport_nazwa_rm1 = "NARZĘDZIOWNIA: " + TGr[5] + " - " + TGr[6];
      raport_nazwa_rm2 = "";
      RunAlgor("NAGLOWEK1");
      // Two-sided block. The left columns list the committee (TGr[9] chair, TGr[10] to TGr[12]
      // members). The right columns show the responsible person (TGr[13]) and the count start and
      // end dates (TGr[3], TGr[4]).
      DruP("s01", "", "Skład komisji inwentaryzacyjnej", "", "", "", "Imię i nazwisko osoby materialnie odpowiedzialnej:");
      DruP("s01", "", "Przewodniczący:", TGr[9], "", "", TGr[13], "");
      DruP("s01", "", "Członkowie:", TGr[10], "", "", "Spis rozpoczęto dnia", TGr[3]);
      DruP("s01", "", " ", TGr[11], "", "", "Spis zakończono dnia", TGr[4]);
      DruP("s01", "", "    ", TGr[12], "", "", "");
      LineMove(1, 2);
      // The column titles span two rows, p01 and p02, read together (for example "Kod" over
      // "kreskowy"). Both carry ten entries in the same order as the values A01 prints into p03.
      DruP("p01", "Lp.", "Indeks", "Kod     ", "Nazwa", "J.m.", "Cena", "Ilość  ", "Wartość", "Ilość    ", "Wartość  ");
      DruP("p02", " ", " ", "kreskowy", " ", "   ", "     ", "spisana", "spisana", "kartoteka", "kartoteka");

     }

     public void A00(){
      // These totals accumulate across A01 calls. Resetting them here stops a second run of the
      // report from adding onto the previous one.
      suma = 0;
      suma_w = 0;
      suma_k = 0;
      suma_w_k = 0;
      raport = "NI03DRU02";
      // Step 90 must precede 91, because 91 builds the title and committee block from TGr, which
      // 90 fills.
      RunAlgor(raport, 90);
      RunAlgor(raport, 91);
      Header(raport, 91);
      // TGr[17] is coalesce(rej.b_kody,false), so a register whose flag is null is treated like
      // false. In that case ColumnHide is called on p02's barcode column.
      if( !TGr[17]) {
       ColumnHide("p02", "Kod kreskowy", false);
      }
      TOrder = Tabl(5);
      TKumul = Tabl(0);
      SqlSorti("t", TOrder, TKumul);
      // Columns 6 and 8 are the two quantity columns, the ones whose Init format is "######## ###
      // ##0.0000#". They get this treatment in all four data and total styles.
      FormatDot("p03", 6, -2);
      FormatDot("p04", 6, -2);
      FormatDot("p05", 6, -2);
      FormatDot("p06", 6, -2);
      FormatDot("p03", 8, -2);
      FormatDot("p04", 8, -2);
      FormatDot("p05", 8, -2);
      FormatDot("p06", 8, -2);
     }

     public void A01(){
      // Each value is the price times a quantity, rounded to two places before printing. For
      // example, price 1.25 and a counted quantity of 3 print a value of 3.75 in the p03 row.
      DruP("p03", t[0], t[1], t[2], t[3], t[4], t[5], t[6], Round(t[5] * t[6], 2), t[7], Round(t[5] * t[7], 2));
      // The totals add the same rounded values that were printed, so RAZEM equals the sum of the
      // visible column. Example: three rows at price 0.333 and quantity 1 each print 0.33 and
      // total 0.99. Rounding the unrounded sum 0.999 instead would show 1.00.
      suma += t[6];
      suma_w += Round(t[5] * t[6], 2);
      suma_k += t[7];
      suma_w_k += Round(t[5] * t[7], 2);
     }

     public void A02(){
      // The label goes in the name column (position 3), and the four totals fall into the same
      // quantity and value positions that A01 fills.
      DruP("p05", "", "", "", "RAZEM", "", "", suma, suma_w, suma_k, suma_w_k);
      p1 = 0;
      // The 7 matches the two lines moved below plus the five s01 rows of the signature block. If
      // that block changes, this count changes with it.
      LineMin(7, "s01");
      LineMove(2, "s01");
      // The left side holds committee signature lines and the right side holds the responsible
      // person's single signature line, mirroring the committee block printed by A91.
      DruP("s01", "", "Podpis komisji inwentaryzacyjnej", "", "", "", "Podpis osoby materialnie odpowiedzialnej", "");
      DruP("s01", "", "Przewodniczący", ". . . . . . . . . . . . . . . . . . . .", "", "", "", " . . . . . . . . . . . . . . . . . . . . .");
      DruP("s01", "", "Członkowie    ", ". . . . . . . . . . . . . . . . . . . .", "", "", "");
      DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "", "", "");
      DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "", "", "");
     }

     public void A99(){
      x = 1;
     }

     public override void Init(){
      // Every p style lists ten columns in the order lp., index, barcode, name, unit, price,
      // quantity, value, quantity, value. Widths are given as character counts ("3X", "42X"). p00
      // uses red with 11-character numeric columns, while p01 and p02 use black with 12.
      Rtf("p00", "3X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "15X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "9X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "42X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "4X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "15X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "9X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "42X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "4X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "12X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "12X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "12X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "12X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "12X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "15X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "9X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "42X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "4X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "12X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "12X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "12X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "12X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "12X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "9X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "42X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The formats with semicolons have positive, negative and zero sections. Because the zero
      // section is a space, a zero price or value prints blank. Quantity columns use a
      // single-section format, so a zero quantity still prints as 0.0000.
      Rtf("p03", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The trailing # lets a quantity show a fifth decimal when present, while at least four are
      // always shown.
      Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p04 to p06 repeat p03's column widths and number formats, so their figures line up under
      // the same titles. p04 to p06 pass false for the first, second, fourth and fifth columns,
      // where p03 passes true for all.
      Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "15X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "9X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "42X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "15X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "9X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "42X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "15X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "9X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "42X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Wrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The s styles have seven columns for the two-sided text blocks printed by A91 and A02. In
      // s01, the 17- and 34-character widths alternate after the 4-character first column. s00
      // uses the same shape in red, with 8, 20 and 14 in place of some of those widths.
      Rtf("s00", "4X", Fonts.Arial9, Alignment.Rigth, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("s00", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("s00", "8X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("s00", "20X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("s00", "14X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("s01", "4X", Fonts.Arial9, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Orientacja(true);
      // p05 is the RAZEM row style used by A02. It and p06 differ from p01 to p04 in the
      // first-column separator, the FormatRow height argument and the border start arguments.
      SeparatorBeforeFirstColumn("p05", false);
      SeparatorBeforeFirstColumn("p06", false);
      FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p01", 0, 10, 0, 2, KnownColor.Black);
      BottomBorder("p01", 0, 10, 0, 2, 0, KnownColor.Black);
      FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p02", 0, 10, 0, 2, KnownColor.Black);
      BottomBorder("p02", 0, 10, 0, 2, 0, KnownColor.Black);
      FormatRow("p03", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p03", 0, 10, 0, 2, KnownColor.Black);
      BottomBorder("p03", 0, 10, 0, 2, 0, KnownColor.Black);
      FormatRow("p04", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p04", 0, 10, 0, 2, KnownColor.Black);
      BottomBorder("p04", 0, 10, 0, 2, 0, KnownColor.Black);
      FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p05", 0, 10, 0, 2, KnownColor.Black);
      BottomBorder("p05", 3, 10, 0, 2, 0, KnownColor.Black);
      FormatRow("p06", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p06", 2, 10, 0, 2, KnownColor.Black);
      BottomBorder("p06", 3, 10, 0, 2, 0, KnownColor.Black);
      SeparatorBeforeFirstColumn("s00", false);
      SeparatorBeforeFirstColumn("s01", false);
      // s01 gets its own row formatting, with a value of 6 where the p styles use 2. This applies
      // to both the committee block and the signature block, since both print through s01.
      FormatRow("s01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
     }

    }
}

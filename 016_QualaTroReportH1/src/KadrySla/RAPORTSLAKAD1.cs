/*
 * Builds a report of every employment contract joined to its employee, either printed as a
 * ten-column table or sent to an Excel file. A99 declares two user parameters: an Excel checkbox
 * bound to nazwa_excel and a P/A status combo box. A00 drives a run. It defaults nazwa_excel,
 * opens the contract query, prints the two caption rows through step 91 and sorts the result into
 * t. A90 splices any selection held in WarSelekt into the query's WHERE clause, and A01 prints the
 * ten fields of t row by row. Init defines the column widths, formats and borders of every row
 * style the other methods print with.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.H1.KadrySla
{
  /// <summary>
  /// The numbered methods A00, A01, A90, A91 and A99 work on fields inherited from ReportBase, such
  /// as nazwa_excel, WarSelekt, s1 and t.
  /// </summary>
  public class RAPORTSLAKAD1 : QualaTro.Algor.ReportBase
  {
    /// <summary>
    /// The shared parameter fields are set first because both WARS calls pass most of them as
    /// arguments. The ComboBox call passes its own literal in place of choiceList, and the CheckBox
    /// call passes "=" and "0" in place of oper and equal.
    /// </summary>
    public void A99 ()
    {
     choiceList = "";
     dropDownStyle = 0;
     maskEdit="";
     widocznosc=1;
     varName="kon"; fieldName="kontr.nip"; parName="nip";
     maxLength=100; numLength=10; dotLength=0; foreColor = "0;0;0"; backColor1="230;232;222";backColor2="237;235;224";gradientStyle=0;
      oper="";equal="";lessThen="";greaterThen="";
     // This checkbox parameter is named nazwa_excel, the same name as the flag that A90 and A01
     // test to choose Excel output over printing.
     WARS ("CheckBox", maxLength, numLength, dotLength, choiceList, 1, maskEdit, "nazwa_excel", "", "", 1,"Utworzyć plik excel?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
     // The choice list comes from a SQL union of two constant rows, giving the values P (Aktywni)
     // and A (Archiwum) under the parameter name prac.
     WARS ("ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", dropDownStyle, maskEdit, "prac", "prac", "prac", 1,"Status pracownika P Aktywni/A Archiwum", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
    }

    /// <summary>
    /// Builds and opens the contract query; its ORDER BY on employee number and then contract date
    /// sets the row order of the listing.
    /// </summary>
    public void A90()
    {
      // The ten columns are in a fixed order: A01 prints them by position as t[0] to t[9], and
      // Init formats positions 3, 5, 6, 8 and 9 as dates, so adding or moving a column means
      // changing all three places.
      s1 = @" SELECT  p.imie as imie,
                           p.nazwisko as nazwisko,
                           p.nr_prac as numer,
                           u.d_umowy as data_umowy,
                           u.numer as lp_umowy,
                           u.d_od as data_od,
                           u.d_rozp as data_rozpoczecia_pracy,
                           u.formz as forma_zatrudnienia,
                           d_do as data_do,
                           d_rozwiazania as data_rozwiazania
                   FROM ka_umowa u
                   JOIN ka_perso p ON p.id = u.id_ka_perso
                   WHERE id_ka_umowy is not null
                   ORDER BY p.nr_prac, u.d_umowy
            		";

      // The user's selection is spliced in front of the fixed condition by replacing the keyword
      // WHERE. For example, a WarSelekt of p.nr_prac > 10 yields WHERE p.nr_prac > 10 AND
      // id_ka_umowy is not null. This relies on WHERE appearing in the query only where the filter
      // belongs; with an empty WarSelekt the fixed condition alone applies.
      if (WarSelekt != "")
       s1 = Replace(s1, "WHERE", "WHERE "+ WarSelekt + " AND ");

      // The command text has to be set before the query is opened, so WarSelekt must already be
      // spliced in by this point.
      SqlSetCommand(s1);
      base.SqlOpenQuery(0, null);
      // When the Excel option is on, the result also goes to kadry1.xls; A00 turns an empty
      // nazwa_excel into false before it starts step 90.
      if (nazwa_excel)
      {

        OpenExcel("kadry1.xls","","");

      }
    }

    /// <summary>
    /// Prepares the report header: page and move flags, the title, the selection flag and empty
    /// side titles, then the shared NAGLOWEK1 header algorithm, then the two caption rows.
    /// </summary>
    public void A91 ()
   {
      raport_strona =true;
      raport_move = true;
      raport_nazwa="Umowy zbiorczo dla wszystkich pracowników we wszystkich okresach";
      raport_selekcja = true;
      raport_nazwa_rm1 = "";
      raport_nazwa_rm2 = "";
      RunAlgor("NAGLOWEK1");
      // Each caption is split over two rows, with p22 carrying the first word and p21 the second,
      // so "Data" printed above "umowy" reads as one heading. Each row has ten entries to match
      // the ten columns that Init defines for p21 and p22.
      DruP("p22", "Imię", "Nazwisko", "Numer", "Data ",  "  Lp ", "Data", "Data rozp.",     "   Forma    ", "Data", "  Data     ");
      DruP("p21", "    ", "        ", "     ", "umowy", "umowy", " od ", "  pracy   ", "zatrudnienia", " do ", "rozwiazania");
    }

    /// <summary>
    /// The order here matters: the flag is defaulted before the query and Excel output use it, and
    /// the query is opened before SqlSorti builds t.
    /// </summary>
    public void A00 ()
    {
      // Names the caption row styles p21 and p22 under EXCEL before the header that prints them
      // runs.
      Draw("EXCEL", "p21,p22", "");

      // An unset checkbox leaves nazwa_excel empty; forcing it to false lets the later tests in
      // A90 and A01 take the printing branch.
      if (IsEmpty(nazwa_excel))
      {
        nazwa_excel = false;
      }
      raport="RAPORTSLAKAD1";

      RunAlgor(raport, 90);

      // selekcja is true only while step 91 runs and is reset right after, so later steps see it
      // as false.
      selekcja = true;
      RunAlgor(raport, 91);
      selekcja = false;

      Header(raport, 91);

      // Both tables are built the same way with Tabl(0) and handed to SqlSorti together with the
      // name t, from which A01 reads its ten row fields.
      TOrder = Tabl(0);
      TKumul = Tabl(0);

      SqlSorti ("t", TOrder, TKumul);

    }

    /// <summary>
    /// Prints one data row from the ten fields in t, whose positions follow the SELECT list of A90;
    /// for example, t[3] is data_umowy and t[7] is forma_zatrudnienia.
    /// </summary>
    public void A01 ()
    {
      // Both branches print the same ten values with the p01 layout. DruY is used when nazwa_excel
      // is false, and DruP, the same call A91 uses for the caption rows, when Excel output is on.
      if (!nazwa_excel)
      {
        DruY("p01", t[0], t[1], t[2], t[3],t[4], t[5], t[6], t[7], t[8], t[9]);
      }
      else
      {
        DruP("p01", t[0], t[1], t[2], t[3],t[4], t[5], t[6], t[7], t[8], t[9]);
      }
    }


    /// <summary>
    /// Defines each row style before printing, with one Rtf call per column giving its width or
    /// format, font, alignment and colours. Page settings, row formats and borders follow.
    /// </summary>
    public override void Init()
    {

      // Styles x00 to x04 share three columns of widths 37, 5 and 43, 85 in all, and differ in
      // alignment; x04 passes false where the others pass true.
      Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p21 and p22 have the same ten widths (12, 22, 6, 8, 8, 8, 8, 16, 8 and 8, 104 in all), so
      // each caption sits above its data column. p00 and P00 repeat these widths, and p01 and P01
      // keep the same column order.
      Rtf("p21", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "22X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "16X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p22", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "22X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "16X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "22X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "16X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("P00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "22X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "16X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p01", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "22X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The date columns of p01 take the format Ayyyy-MM-dd instead of a width. They fall at t[3],
      // t[5], t[6], t[8] and t[9], which match data_umowy, data_od, data_rozpoczecia_pracy,
      // data_do and data_rozwiazania in the query.
      Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "16X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("P01", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "22X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "16X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // Orientation and scale are set once for the whole report, after all column definitions.
      Orientacja (true);
      Skala (100, 100);
      SeparatorBeforeFirstColumn ("x04", false);

      // Row formats and borders refer to style names defined above by Rtf, so renaming a style
      // there means renaming it here and in the Dru and Draw calls too.
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("x01", 0, 3, 1, 4, KnownColor.Black);
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.Black);

      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew12, KnownColor.Black);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.Black);

      // p21 and p22 get identical borders and differ only in the first FormatRow argument.
      FormatRow("p21", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p21", 0, 10, 2, 2, KnownColor.Black);
      BottomBorder("p21", 0, 10, 2, 2, 0, KnownColor.Black);

      FormatRow("p22", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p22", 0, 10, 2, 2, KnownColor.Black);
      BottomBorder("p22", 0, 10, 2, 2, 0, KnownColor.Black);

      // p01 and P01 share their border settings and differ in the first FormatRow argument.
      FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p01", 0, 10, 1, 2, KnownColor.Black);
      BottomBorder("p01", 0, 10, 1, 2, 0, KnownColor.Black);

      FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("P01", 0, 10, 1, 2, KnownColor.Black);
      BottomBorder("P01", 0, 10, 1, 2, 0, KnownColor.Black);

    }
  }
}

/*
 * Builds a report of tax-related settings per employee contract and start date, read from
 * pl_podatki joined through ka_umowy to ka_perso, and prints it either as a formatted printout or
 * into an Excel file. A99 registers two user inputs: an Excel checkbox stored as nazwa_excel and a
 * P/A employee status combo named prac. A00 drives a run. It defaults nazwa_excel, invokes steps
 * 90 and 91 of this report through RunAlgor, sets up the header and hands the result to SqlSorti
 * under the name t, which A01 indexes for each printed row. A90 builds and opens the query, and
 * A91 prints the title and the two-line column caption. Init defines the widths, alignments and
 * formats of every row style these methods print with, so the query's column order and the p01
 * column list must stay in step.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.KadrySla
{
  /// <summary>
  /// Declares no fields of its own. Every variable assigned or read below, such as choiceList, s1,
  /// WarSelekt, nazwa_excel and t, and every helper called, comes from ReportBase.
  /// </summary>
  public class RAPORTSLAKAD3 : ReportBase
  {
    /// <summary>
    /// Registers the report's input fields; the name given to each WARS call becomes the variable
    /// the other methods read, as nazwa_excel is read in A00, A01 and A90.
    /// </summary>
    public void A99()
    {
      // These shared field values are passed positionally into both WARS calls below; each call
      // substitutes its own literal names, captions and some style arguments in place of varName,
      // fieldName and parName.
      choiceList = "";
      dropDownStyle = 0;
      maskEdit = "";
      widocznosc = 1;
      varName = "kon";
      fieldName = "kontr.nip";
      parName = "nip";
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

      // Checkbox stored in nazwa_excel with a default comparison of "=" and "0"; the other methods
      // treat nazwa_excel as a boolean that picks Excel output over the printout.
      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 1, maskEdit, "nazwa_excel", "", "", 1, "Utworzyć plik excel?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
      // The choice list is a two-row SQL union, so the combo offers P (Aktywni) and A (Archiwum),
      // each row giving value, key and label columns v, k and o.
      WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", dropDownStyle, maskEdit, "prac", "prac", "prac", 1, "Status pracownika P Aktywni/A Archiwum", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

    }
    /// <summary>
    /// Builds and opens the report query; A00 sets nazwa_excel before running step 90, so the Excel
    /// check here sees a boolean.
    /// </summary>
    public void A90()
    {
      // Fourteen columns are selected in a fixed order that A01 reads back as t[0] to t[13].
      // Boolean flags are turned into 'Tak'/'Nie' text, and rows are ordered by employee number
      // and then start date.
      s1 = @" SELECT p.imie as imię,
                			p.nazwisko as nazwisko ,
                			p.nr_prac as numer,
                			pl.d_od as data_od,
                			case when pl.pd_ulga1 then 'Tak' else 'Nie' end as ulga_podatkowa,
                			case when pl.pd_ulga2 then 'Tak' else 'Nie' end as ulga_dodatkowa,
                			case when pl.pd_kuz1 then 'Tak' else 'Nie' end as koszty_uzyskania,
                			case when pl.pd_kuz2 then 'Tak' else 'Nie' end as koszty_dodatkowe,
                			case when pl.pd_zona then 'Tak' else 'Nie' end as rozliczenie_z_malzonkiem,
                			pl.dochod_pop as dochod_pd_z_poprzedniej_pracy,
                			pl.zus_limit_pop as zus_podstawa_limit,
                			pl.zus_podstawa as zus_z_poprzedniej_pracy,
                			case when pl.pit40 then 'Tak' else 'Nie' end as czy_drukowac_pit4,
                			case when pl.fep then 'Tak' else 'Nie' end as czy_naliczac_z_funduszem
            	FROM pl_podatki pl
            	JOIN ka_umowy u ON u.id = pl.id_ka_umowy
            	JOIN ka_perso p ON p.id = u.id_ka_perso
            	WHERE true
            	ORDER BY p.nr_prac, pl.d_od
            		";
      // WHERE true lets a user condition be spliced in with a trailing AND. For example, with
      // WarSelekt "p.nr_prac = 5", the clause becomes "WHERE p.nr_prac = 5 AND  true". The text
      // contains the word WHERE only once, so only that clause is rewritten. When WarSelekt is
      // empty, the query is left alone and returns every row.
      if (WarSelekt != "") s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");

      // The command must be set before the query is opened, and both happen before A00 calls
      // SqlSorti on the result.
      SqlSetCommand(s1);
      SqlOpenQuery();

      // Opens the Excel target only when the checkbox is set; A01 makes the matching choice
      // between DruY and DruP for each data row.
      if (nazwa_excel)
        OpenExcel( "kadry3.xls", "", "");
    }
    /// <summary>
    /// Prints the report title and column caption; A00 sets selekcja to true only while this step
    /// runs.
    /// </summary>
    public void A91()
    {
      raport_strona = true;
      raport_move = true;
      raport_nazwa = "Podatki zbiorczo dla wszystkich pracowników we wszystkich okresach";
      raport_selekcja = true;
      raport_nazwa_rm1 = "";
      raport_nazwa_rm2 = "";
      // Runs the shared NAGLOWEK1 step before the caption lines, so the caption follows whatever
      // that step prints.
      RunAlgor("NAGLOWEK1");
      // p22 is printed before p21, so p22 holds the upper word of each two-line caption, for
      // example " Data" above " od  " and "Czy druk." above "  PIT    ".
      DruP("p22", "Imię", "Nazwisko", "Numer", " Data", "   Ulga  ", "  Ulga   ", "  Koszty ", "  Koszty ", " Rozliczenie", "  Dochód PD  ", "  ZUS   ", "Limit", "   ZUS z   ", "Czy druk.", "Czy naliczać");
      DruP("p21", "    ", "        ", "     ", " od  ", "podatkowa", "dodatkowa", "uzyskania", "dodatkowe", "z małżonkiem", "z poprz.pracy", "podstawa", " ZUS ", "poprz.pracy", "  PIT    ", "   z FP     ");
    }
    /// <summary>
    /// Orchestrates a run, so the order of calls matters. nazwa_excel is defaulted first, step 90
    /// opens the query, step 91 prints the caption with selekcja raised, and only then are the
    /// header and the sort set up.
    /// </summary>
    public void A00()
    {
      Draw("EXCEL", "p21,p22", "");
      // Gives the checkbox a false value when the user left it empty, so A90 and A01 can test it
      // directly as a boolean.
      if (IsEmpty(nazwa_excel)) nazwa_excel = false;
      raport = "RAPORTSLAKAD3";
      // raport holds this class's own name, so RunAlgor and Header are given this report together
      // with a step number.
      RunAlgor(raport, 90);
      // selekcja is raised only for step 91 and lowered right after, so the Header call and later
      // steps run with it false.
      selekcja = true;
      RunAlgor(raport, 91);
      selekcja = false;
      Header(raport, 91);
      // Both TOrder and TKumul are built with Tabl(0) and passed with the name t to SqlSorti; A01
      // indexes t by the same query column order.
      TOrder = Tabl(0);
      TKumul = Tabl(0);
      SqlSorti("t", TOrder, TKumul);
    }

    /// <summary>
    /// Emits one data row from t with the p01 style. The columns are passed in query order: name,
    /// surname, number, start date, five Tak/Nie flags, three amounts and two more flags.
    /// </summary>
    public void A01()
    {
      // When not exporting, DruY is used; with Excel chosen, DruP is used, the same call A91 uses
      // for the caption lines.
      if (!nazwa_excel)
        DruY("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12], t[13]);
      else
        DruP("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12], t[13]);
    }
    /// <summary>
    /// Each Rtf call appends one column to the named row style, so the order of the calls is the
    /// column order and the count per style is its column count.
    /// </summary>
    public override void Init()
    {
      // The x00 to x04 styles each get three columns of 37, 5 and 43 widths, differing only in
      // alignment; x04 is the only set passed false in the fifth argument.
      Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x00", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x00", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x01", "37X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x01", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x01", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x02", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x02", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x02", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x03", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x03", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x03", "43X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x04", "37X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x04", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x04", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The caption styles p21 and p22 use the same fourteen widths as the data styles (12, 22, 6,
      // then 8s, 9s and 7s), so captions line up with data columns.
      Rtf("p21", "12X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "22X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "12X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "22X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p00 and P00 repeat the caption widths with the first two columns left-aligned; they share
      // widths with p01 and P01 so all these styles keep the same column grid.
      Rtf("p00", "12X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "22X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "12X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "22X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "12X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "22X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "6X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Fourth column uses a date pattern because t[3] is the contract start date, d_od.
      Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "8X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "8X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "8X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "8X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "8X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // These three numeric columns take t[9] to t[11], the amount columns. The semicolon sections
      // follow the positive;negative;zero pattern of .NET number formats, so a zero amount prints
      // as a blank.
      Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The last two narrow columns carry the two final Tak/Nie flags, t[12] and t[13].
      Rtf("p01", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // P01 repeats p01 column by column; any change to p01 widths or formats needs the same
      // change here to keep the two in step.
      Rtf("P01", "12X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "22X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "6X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "8X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "8X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "8X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "8X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "8X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Page setup is applied after all column definitions; the FormatRow and border calls below
      // refer to styles that must already have been defined above.
      Orientacja(true);
      Skala(100, 100);
      // Applies to x04 alone, the style whose columns were also given false above.
      SeparatorBeforeFirstColumn("x04", false);
      // x01 and x04 get padding and borders of their own, while x02 and x03 get zeroed padding
      // values.
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("x01", 0, 3, 1, 4, KnownColor.Black);
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.Black);
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew12, KnownColor.Black);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.Black);
      FormatRow("p21", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      // The range 0 to 14 matches the fourteen columns defined for the p styles, as 0 to 3 matches
      // the three columns of x01 and x04; adding or removing a column means updating these ranges.
      TopBorder("p21", 0, 14, 2, 2, KnownColor.Black);
      BottomBorder("p21", 0, 14, 2, 2, 0, KnownColor.Black);
      FormatRow("p22", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p22", 0, 14, 2, 2, KnownColor.Black);
      BottomBorder("p22", 0, 14, 2, 2, 0, KnownColor.Black);
      // p01 and P01 get the same borders and differ only in the second FormatRow argument, 1
      // versus 0.
      FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p01", 0, 14, 1, 2, KnownColor.Black);
      BottomBorder("p01", 0, 14, 1, 2, 0, KnownColor.Black);
      FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("P01", 0, 14, 1, 2, KnownColor.Black);
      BottomBorder("P01", 0, 14, 1, 2, 0, KnownColor.Black);
    }
  }
}

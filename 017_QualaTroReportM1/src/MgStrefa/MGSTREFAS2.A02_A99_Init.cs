/*
 * Sets up one report's row layouts, its input controls and a totals line. Init pairs named rows
 * with column settings through Rtf. It then applies sizing, scale, row formatting and borders to
 * those same row names. A99 stores one checkbox's parameters in instance fields, registers the
 * checkbox through WARS, then calls both combo helpers. A02 prints a single total line through the
 * p02 row when typ is "A".
 */
using QualaTro.Algor;
using System.Drawing;
namespace QualaTro.Report.M1.MgStrefa
{
  public partial class MGSTREFAS2 : ReportBase
  {
    /// <summary>
    /// Prints only when typ equals "A" exactly. The comparison is a case-sensitive string ==, so
    /// any other value, including null, prints nothing. The five values line up with the five p02
    /// columns declared in Init: the label sits under the 27X column, t2[5] under the integer mask,
    /// an empty string under the first two-decimal mask, and t2[7] and t2[8] under the last two.
    /// </summary>
    public void A02()
    {
      {
        if (this.typ == "A")
        {
          this.DruP("p02", "OGÓŁEM", this.t2[5], "", this.t2[7], this.t2[8]);
        }
      }
    }
    /// <summary>
    /// Fills the shared control-description fields and then passes most of them to WARS as
    /// arguments. varName, fieldName, parName and widocznosc are set here but are not in the WARS
    /// argument list, so they stay on the instance for whatever reads them later.
    /// </summary>
    public void A99()
    {
      this.choiceList = "";
      this.dropDownStyle = 0;
      this.maskEdit = "";
      this.widocznosc = 3;
      this.varName = "sli";
      this.fieldName = "indek";
      this.parName = "kkk";
      this.maxLength = 14;
      this.numLength = 10;
      this.dotLength = 0;
      // Each of these values is three numbers separated by semicolons; the two backColor strings
      // differ slightly from each other.
      this.foreColor = "0;0;0";
      this.backColor1 = "230;232;222";
      this.backColor2 = "237;235;224";
      this.gradientStyle = 0;
      // The four comparison fields are empty strings, and WARS receives them as its last four
      // arguments.
      this.oper = "";
      this.equal = "";
      this.lessThen = "";
      this.greaterThen = "";
      // Registers a "CheckBox" control named "wart2hide" with the given caption. The length
      // settings come from the fields above: maxLength 14, numLength 10 and dotLength 0.
      WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "wart2hide", "", "", 1, "Kolumna wartości z rabatem", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
      // Both combo helpers run with true, after the checkbox has been registered.
      this.ComboRokMc(true);
      this.ComboRokMc2(true);
    }
    /// <summary>
    /// The Rtf calls come first, and each call pairs a row name with one column's width or number
    /// mask, font, alignment, a boolean flag and three KnownColor values. The sizing, separator,
    /// FormatRow and border calls after them refer back to these row names.
    /// </summary>
    public override void Init()
    {
      // Rows x00 to x04 all use widths 37X, 5X and 43X in Tahoma 10. They differ in alignment, and
      // x04 alone passes false for the boolean flag.
      Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // p21 and p22 get identical five-column templates (27X, 11X, 16X, 16X, 15X), all
      // right-aligned. They differ only in the first FormatRow argument further down.
      Rtf("p21", "27X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "11X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "16X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "16X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "15X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "27X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "11X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "16X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "16X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "15X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The p00, p01 and p02 rows each have a 27X text column, then one integer mask and three
      // two-decimal masks that use spaces between digit groups. p00 is drawn in red, while p01 and
      // p02 are black.
      Rtf("p00", "27X", Fonts.Arial11, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "##### ##0.", Fonts.Arial11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p01", "27X", Fonts.Arial11, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "##### ##0.", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "27X", Fonts.Arial11, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "##### ##0.", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Rozmiar gets (0, 0) and Skala gets (1, 93), and both are called before any per-row
      // formatting.
      this.Rozmiar(0, 0);
      this.Skala(1, 93);
      this.SeparatorBeforeFirstColumn("x04", false);
      // Header row x01 uses Courier New 10 and receives both a top and a bottom border. x02 and
      // x03 get formatting only, and x04 gets a bottom border.
      this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      // p01 and p02 share column templates, so only these FormatRow values and the border calls
      // below make them look different. p00 gets no FormatRow or border call.
      this.FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      this.FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
      this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      this.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      this.TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
      this.BottomBorder("p01", 0, 5, 1, 2, 0, KnownColor.Black);
      this.TopBorder("p02", 0, 5, 1, 4, KnownColor.Black);
      this.BottomBorder("p02", 0, 5, 2, 4, 0, KnownColor.Black);
      this.TopBorder("p21", 0, 5, 2, 2, KnownColor.Black);
      this.BottomBorder("p21", 0, 5, 2, 2, 0, KnownColor.Black);
      this.TopBorder("p22", 0, 5, 2, 2, KnownColor.Black);
      this.BottomBorder("p22", 0, 5, 2, 2, 0, KnownColor.Black);
    }
  }
}

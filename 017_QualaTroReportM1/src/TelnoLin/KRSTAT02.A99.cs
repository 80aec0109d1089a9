/*
 * Sets a run of instance fields, then passes several of them, with a name and a question label, to
 * two WARS calls that each describe a check box, and ends by calling ComboRokMc and ComboRokMc2.
 */
using System.Drawing.Printing;

using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
  public partial class KRSTAT02 : ReportBase
  {
    public void A99()
    {
      // These assignments change instance fields rather than locals, so the values stay set after
      // A99 returns.
      choiceList = "";
      dropDownStyle = 0;
      maskEdit = "";
      widocznosc = 3;
      varName = "rej";
      fieldName = "rej.rejestr";
      parName = "naz";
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
      // The last four arguments pass "=" and "0" directly, so the equal field set just above is
      // not used here; the second call differs only in its name and label.
      WARS("CheckBox", maxLength, numLength, dotLength,
             choiceList, dropDownStyle, maskEdit, "d_podpis", "", "", 1, "Drukować podpis prezesa ?",
             foreColor, backColor1, backColor2, gradientStyle,
             "=", "0", lessThen, greaterThen);
      WARS("CheckBox", maxLength, numLength, dotLength,
             choiceList, dropDownStyle, maskEdit, "d_pomoc", "", "", 1, "Drukować dane z tabeli pomocniczej ?",
             foreColor, backColor1, backColor2, gradientStyle,
             "=", "0", lessThen, greaterThen);
      ComboRokMc(true);
      ComboRokMc2(true, 1);
    }
 
  }
}

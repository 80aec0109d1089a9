/*
 * Sets up the report's parameter entries: A02 does nothing, while A99 fills shared display
 * settings and passes them, each with a name and a label, to four WARS calls (two TextBox, two
 * CheckBox) before calling ComboRokMc(true).
 */
namespace QualaTro.Report.B1.BudzetObiekt5
{
  public partial class BUDZETSPRFIN : QualaTro.Algor.ReportBase
  {
    public void A02()
    {
    }

    public void A99()
    {
      // These assignments must run before the WARS calls below, because those calls read the
      // fields as arguments when they are made.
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
      druk_s = false;
      kasowanie = false;

      // Both TextBox entries pass null where the CheckBox entries pass maskEdit.
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "ident", "", "", widocznosc, "Wersja (PM,PK)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "opcja", "", "", widocznosc, "G grosze, Z złote, T tys.zł, M mln zł (G, Z, T, M)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

      // Both CheckBox entries pass "=" and 0 in place of the shared oper and equal values, which
      // are empty strings.
      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_s", "", "", widocznosc, "Drukować konta księgowe", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);
      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kasowanie", "", "", widocznosc, "Kasować konta księgowe (tylko serwis)", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);

      ComboRokMc(true);

    }

  }
}

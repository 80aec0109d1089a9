/*
 * Defines the inputs of a report's parameter form in one method. It fills shared fields with
 * length, colour and comparison settings, then calls WARS once per input. Each call passes a
 * control kind, a variable name, an optional column and a label. ComboRokMc and ComboRokMc2 are
 * called last.
 */
using System.Drawing.Drawing2D;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgPrognoza
{
  public partial class MGPROGN : ReportBase
  {
    public void A99()
    {
      // These fields are read as arguments by the WARS calls below, so they must be set before the
      // first call; maxLength, the colours, gradientStyle, lessThen and greaterThen go unchanged
      // into all eight calls.
      choiceList = "";
      dropDownStyle = 0;
      maskEdit = "";
      widocznosc = 3;
      varName = "sli";
      fieldName = "indek";
      parName = "kkk";
      maxLength = 14;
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
      WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_sort", "", "", 1, "Sort : Indeks=1, Nazwa=2, Ilość_sprz=3, Ilość_stan=4", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
      // The list is read from mg_magazyny and ordered by magazyn; coalesce turns a null nazwa into
      // an empty string.
      WARS("ComboBox", maxLength, numLength, dotLength, "select magazyn as v, magazyn as k, coalesce(nazwa,'') as o from mg_magazyny order by magazyn", dropDownStyle, "C", "magazyn", "magazyn", "magazyn", 1, "Magazyn", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ind", "indek", "ind", 1, "Indeks", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwa", "sln.nazwa", "nazwa", 1, "Nazwa asortymentu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
      // Only this input passes widocznosc (3) and oper; the others pass 1 or a literal 3, and an
      // empty string.
      WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_dat", "", "", widocznosc, "Data sprzedaży  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      // Both CheckBox inputs pass an empty string in place of equal.
      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_sprz", "", "", 1, "Tylko pozycje ze sprzedażą dzienną >0 ", foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);
      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_stan", "", "", 1, "Tylko pozycje ze stanem zapasu = 0 ", foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);
      WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "il_dni_sprz", "", "", 3, "Ilość dni sprzedaży", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
      ComboRokMc(true);
      ComboRokMc2(true,1);
    }
  }
}

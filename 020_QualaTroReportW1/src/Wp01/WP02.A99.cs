/*
 * Builds a report's parameter form. A99 sets shared inherited fields to default settings, then
 * makes seven WARS calls, each naming a control kind, its lookup query, field names and caption,
 * and reusing those defaults for the other arguments, before a final ComboRokMc(true).
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.Wp01 {
  public partial class WP02: ReportBase {

    public void A99() {
      // These defaults feed every WARS call below; a call that needs something else passes a
      // literal in that argument position instead.
      choiceList = "";
      dropDownStyle = 0;
      maskEdit = "";
      widocznosc = 3;
      varName = "kon";
      fieldName = "mag.magazyn";
      parName = "kkk";
      maxLength = 10;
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
      WARS("ComboBox", maxLength, numLength, dotLength, "select symbol as v, symbol||' - '||nazwa as k from wp_rejestry " +
        " order by k", dropDownStyle, "C", "rej", "rej.symbol", "ry", widocznosc, "Rejestr", foreColor,
        backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

      // distinct on (nr_inw) is PostgreSQL syntax keeping one row per inventory number, and
      // coalesce stops a null name from making the whole display text null, since || with null
      // yields null.
      WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (nr_inw) nr_inw as v, nr_inw||' - '||coalesce(nazwa,'') as k " +
        "from wp_ewidencja group by nr_inw, nazwa order by nr_inw", dropDownStyle, "C", "nri", 
        "ewi.nr_inw", "ni", widocznosc, "Nr inwentarzowy", foreColor,
        backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
        "ewi.nazwa", "ewi.nazwa", "ewi.nazwa", widocznosc, "Nazwa", foreColor, backColor1,
        backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

      // Passes 100 instead of the shared maxLength of 10, and coalesces both parts so a person or
      // description that is missing still gives a readable entry.
      WARS("ComboBox", 100, numLength, dotLength, "select  opis||' - '||coalesce(osoba,'') as v, coalesce(osoba,'')||' - '||coalesce(opis,'') as k from wp_osoby" +
        " order by k", dropDownStyle, "C", "osoba", "osoba", "osoba", widocznosc, "Osoba odpowiedzialna", foreColor,
        backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

      WARS("ComboBox", maxLength, numLength, dotLength, "select miejsce||' - '||coalesce(opis,'') as v, miejsce||' - '||coalesce(opis,'') as k from wp_miejsca " +
        " order by k", dropDownStyle, "C", "miej", "stany.miejsce", "da", widocznosc, "Miejsce użytkowania", foreColor, backColor1,
        backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

      // Both CheckBox entries pass "=" and "1" as operator and value, and 1 in place of the shared
      // widocznosc of 3.
      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
        "druk_uz", "", "", 1, "Drukować użytkowników na nowej stronie ?", foreColor, backColor1,
        backColor2, gradientStyle, "=", "1", lessThen, greaterThen);

      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
        "druk_rej", "", "", 1, "Drukować rejestr na nowej stronie ?", foreColor, backColor1,
        backColor2, gradientStyle, "=", "1", lessThen, greaterThen);

      ComboRokMc(true);
    }
  }
}

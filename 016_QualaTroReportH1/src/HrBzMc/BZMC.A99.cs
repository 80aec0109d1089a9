/*
 * Sets up a report's filter inputs. It fills shared fields with default size, format and color
 * values and builds four SQL lookup queries, each returning a value column v and a label column k
 * sorted by label. It then registers seven filter inputs through WARS and ends with
 * ComboRokMc(true). Each query string must be assigned before the WARS call that takes it as a
 * choice source. The shared fields go into every WARS call, so changing them here changes all
 * seven inputs.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBzMc
{
public partial class BZMC : ReportBase
    {
      public void A99()
      {
        choiceList = "";
        dropDownStyle = 0;
        maskEdit = "";
        widocznosc = 3;
        varName = "kon";
        fieldName = "s.konto";
        parName = "kkk";
        maxLength = 100;
        numLength = 10;
        dotLength = 0;
        // Colors are strings of three semicolon-separated components.
        foreColor = "0;0;0";
        backColor1 = "230;232;222";
        backColor2 = "237;235;224";
        gradientStyle = 0;
        oper = "";
        equal = "";
        lessThen = "";
        greaterThen = "";
        sel_kategoria = @"select wartosc as v, opis as k from iksys.sl_literalny
            				where kods='KATEGORIA' order by k
            				";
        // Each query is first set as the command and then opened with SqlOpenQuery(0), which takes
        // no query text, so the set must come first.
        SqlSetCommand(sel_kategoria);
        SqlOpenQuery(0);
        sel_gr_stan = @"select poz.kods as v,poz.kods||' '||poz.opis as k from ka_slownik sl
            				JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'
                               order by k
            				";
        SqlSetCommand(sel_gr_stan);
        SqlOpenQuery(0);
        // coalesce replaces a null opis with a space, because || with a null operand gives null
        // and would blank the whole label.
        sel_dzial = @"select poz.kods as v, poz.kods||' '||coalesce(poz.opis,' ') as k
            			 from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ'
                           order by k
            				";
        SqlSetCommand(sel_dzial);
        SqlOpenQuery(0);
        sel_nazwa_stan = "select kod as v,kod||' '||nazwa as k from ka_stanowiska order by k";
        SqlSetCommand(sel_nazwa_stan);
        SqlOpenQuery(0);
        WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nazwisko","nazwisko","nazwisko",widocznosc,"Nazwisko",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
        WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"imie","imie","imie",widocznosc,"Imie",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
        // Combo boxes pass their lookup SQL where text boxes pass the empty choiceList, and "C"
        // where text boxes pass maskEdit.
        WARS("ComboBox",maxLength,numLength,dotLength,sel_kategoria,dropDownStyle,"C","kategoria","kategoria","kategoria",widocznosc,"Kategoria",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
        WARS("ComboBox",maxLength,numLength,dotLength,sel_gr_stan,dropDownStyle,"C","gr_stan","gr_stan","gr_stan",widocznosc,"Grupa stanowiskowa",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
        WARS("ComboBox",maxLength,numLength,dotLength,sel_dzial,dropDownStyle,"C","dzial","dzial","dzial",widocznosc,"Dział",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
        // The third name here has a space ("nazwa stanowiska"), unlike the first two.
        WARS("ComboBox",maxLength,numLength,dotLength,sel_nazwa_stan,dropDownStyle,"C","nazwa_stanowiska","nazwa_stanowiska","nazwa stanowiska",widocznosc,"Kod i nazwa stanowiska",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
        WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_prac","nr_prac","nr_prac",widocznosc,"Nr pracownika",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
        ComboRokMc(true);
      }
    }
}

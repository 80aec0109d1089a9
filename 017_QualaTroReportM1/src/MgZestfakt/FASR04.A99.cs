/*
 * Configures the input fields of the FASR04 report. A99 first fills shared base-class settings,
 * such as lengths, colours, visibility and comparison values. It then calls WARS once per field,
 * passing those settings along with that field's control kind, names, visibility value and
 * caption. The fields are text boxes, a combo box fed by an SQL query, date calendars and Currency
 * fields. The base values are read as arguments, so they must be assigned before the WARS calls,
 * and ComboRokMc and ComboRokMc2 run last.
 */
using System.Linq;
using IK=QualaTro.Algor;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
{
    public partial class FASR04 : ReportBase
    {

    public void A99()
    {
        // These base fields are defaults that every WARS call below reads; a call that needs
        // something else passes a literal in that argument position instead.
        base.choiceList = "";
        base.dropDownStyle  = 0;
        base.maskEdit = "";
        // widocznosc is 3 here and is passed only by the four MonthCalendar fields, while text
        // boxes pass a literal 1 and Currency fields a literal 3.
        base.widocznosc = 3;
        base.varName =  "sli";
        base.fieldName = "indek";
        base.parName =  "kkk";
        base.maxLength = 100;
        base.numLength = 10;
        base.dotLength = 0;
        // Colours are strings of three semicolon-separated components, and backColor1 and
        // backColor2 go to each WARS call together with gradientStyle.
        base.foreColor = "0;0;0";
        base.backColor1 = "230;232;222";
        base.backColor2 = "237;235;224";
        base.gradientStyle = 0;
        base.oper = "";
        base.equal = "";
        base.lessThen = "";
        base.greaterThen =  "";
      // Argument order is control kind, three lengths, choice list, drop-down style, mask, three
      // name strings, visibility value, caption, three colours, gradient, operator, then the
      // equal, lessThen and greaterThen values.
      this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"rejestr","rejestr","rejestr",1, "Rejestr sprzedaży", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
      // The choice list is an SQL query: DISTINCT ON (wartosc) keeps one row per wartosc, returned
      // as v with its opis as k, from rows whose kods is RODZFAKT. The mask position carries "C"
      // instead of maskEdit.
      this.WARS("ComboBox",maxLength,numLength,dotLength,"select distinct on (wartosc) wartosc as v, opis as k from  iksys.sl_literalny where kods='RODZFAKT'",dropDownStyle,"C","rodzaj","rodzaj","rodzaj",1, "Rodzaj faktury", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
      // "01" is passed in the equal position, where most fields pass the empty equal; the next
      // call does the same with "WZK".
      this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"magazyn","magazyn","magazyn",1, "Magazyn", foreColor,backColor1,backColor2,gradientStyle,"","01",lessThen,greaterThen);
      this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"typdo","typdo","typdo",1, "Typ dowodu", foreColor,backColor1,backColor2,gradientStyle,"","WZK",lessThen,greaterThen);
      this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"opera","opera","opera",1, "Typ 1=przych,zakup, 2=rozchód magaz, U=usługi", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
      // The second name is indek, matching base.fieldName, while the first and third names are
      // ind.
      this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"ind","indek","ind",1, "Indeks", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
      this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nazwa","nazwa","nazwa",1, "Nazwa asortymentu", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
      this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nip","nip","nip",1, "NIP kontrahenta", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
      this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"naz_kon","naz_kon","naz_kon",1, "Skrót kontrahenta", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
      this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"naz_odb","naz_odb","naz_odb",1, "Skrót odbiorcy", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
      this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"naz_dos","naz_dos","naz_dos",1, "Skrót dostawcy", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
      // The date fields pass widocznosc and oper from the base values rather than literals.
      this.WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"data","data","data",widocznosc, "Data dowodu magazynowgo (RRRR-MM-DD)", foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
      this.WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"d_dowodu","d_dowodu","d_dowodu",widocznosc, "Data faktury   (RRRR-MM-DD)", foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
      this.WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"term_p","term_p","term_p",widocznosc, "Termin płatności (RRRR-MM-DD)", foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
      this.WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"d_sprzedazy","d_sprzedazy","d_sprzedazy",widocznosc, "Data sprzedaży  (RRRR-MM-DD)", foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
      this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_akwiz","nr_akwiz","nr_akwiz",1, "Nr akwizytora", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
      this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"naz_akwiz","naz_akwiz","naz_akwiz",1, "Nazwisko akwizytora", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
      this.WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"pr_rabatu","pr_rabatu","pr_rabatu",3, "Procent rabatu", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
      this.WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_faktury","nr_faktury","nr_faktury",3, "Nr faktury", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
      this.WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"numer","numer","numer",3, "Nr dowodu", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
      // Called only after every field has been passed to WARS.
      this.ComboRokMc(true);
      this.ComboRokMc2(true,1);
    }

    }

}

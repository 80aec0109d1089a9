using QualaTro.Algor;
using QualaTro.Report.F1;
using System.Data.SqlClient;
using System.Linq;
namespace QualaTro.Report.F1.KsWalutowe4 {
    public partial class PORTFEL205 : ReportBase {
        /// <summary>
        /// The base fields set here are shared defaults read by every WARS call below, so changing
        /// one alters all four fields unless a call overrides it.
        /// </summary>
        public void A99() {
            base.choiceList           = "";             // pole wyboru dla zmiennej
            base.dropDownStyle        = 0;              // czy LISTBOX (1,2) czy TEXTBOX (0)
            base.maskEdit             = "";             // maska wprowadzania
            base.widocznosc           = 3;              // czy w ogóle widoczny
            base.varName              = "kon";          // nazwa zmiennej
            base.fieldName            = "aa.konto";     // f: nazwa pola tabeli z selecta
            base.parName              = "kkk";          // nazwa parametru do selecta
            base.maxLength            = 100;            // rozmiar tesktu
            base.numLength            = 10;             // całkowita liczba cyfr dla zmiennych numerycznych
            base.dotLength            = 0;              // liczba cyfr po kropce dziesiętnej
            base.foreColor            = "0;0;0";        // kolor tekstu
            base.backColor1           = "230;232;222";  // kolor tła
            base.backColor2           = "237;235;224";  // kolor tła
            base.gradientStyle        = 0;              // 0 - TopBottom; 4 - RightLeft
            base.oper                 = "";             // działanie na polu w zapytaniu
            base.equal                = "";             // znak równości w zapytaniu
            base.lessThen             = "";             // operator mniejszości w zapytaniu
            base.greaterThen          = "";             // operator większości w zapytaniu

            // The currency list is read straight from ks_waluta and leaves out PLN, so the złoty
            // can never be picked; distinct plus order by k gives each symbol once, sorted.
            WARS("ComboBox",
                maxLength, numLength, dotLength, "select distinct symbw as v,symbw as k  from ks_waluta where symbw<>'PLN' order by k", dropDownStyle, maskEdit, // pole z bazy
                "symbw", "symbw", "symbw"   , 1   , "Symbol waluty",                // description - ostaten slowo to nazwa raportu np F2/Tytuly_raportu
                foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen
            );

            // The account field alone gets visibility 3 from widocznosc and a null mask instead of
            // maskEdit; the other fields pass a literal 1.
            WARS("TextBox",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, null,           // pole z bazy
                "konto",  "konto",  "konto"   , widocznosc , "Konto księgowe",      // description - ostatni słowo to nazwa raportu np F2/Tytuly_raportu
                foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen
            );

            // The balance condition is a free-text box, so the operator and value (such as >0) are
            // typed by the user rather than chosen from a list.
            WARS("TextBox",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, // pole z bazy
                "kw", "kw", "kw", 1, "Bilansowe saldo walutowe ( np >0 )",                // description - ostatnie słowo to nazwa raportu np F2/Tytuly_raportu
                foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen
            );

            // The checkbox passes empty field and parameter names, so it maps to no select column
            // and only sets the syntet variable.
            WARS("CheckBox",
                     maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,                   // pole z bazy
                     "syntet" , "", "", 1, "Raport syntetyczny",                                             // description - ostatnie słowo to nazwa raportu np F2/Tytuly_raportu
                     foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The true argument makes the date picker show the month as well as the year.
            ComboRokMc(true);                                                         // oposób wybierania daty: znaczk (czy ma wyświetlować komponent z miesiącem czy nie)
        }
    }
}

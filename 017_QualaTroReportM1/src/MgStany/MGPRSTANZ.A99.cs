/*
 * Defines the selection parameters of the warehouse stock report. A99 first loads a set of shared
 * default values into instance fields. It then makes nine WARS calls, each passing a control kind,
 * those defaults, and its own names and label, and finally calls ComboRokMc and ComboRokMc2. The
 * defaults must be assigned before the calls, because each call receives the field values current
 * at that moment; per-call literals override them where a control needs something else.
 */
using QualaTro.Algor;
using System.IO.Compression;
using System.Linq;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGPRSTANZ : ReportBase
    {
        /// <summary>
        /// Every WARS call below reads the same fields, so reassigning one of them between calls
        /// would change that argument for every later call; a control needing a different value
        /// should get a literal instead.
        /// </summary>
        public void A99()
        {
            // Empty choice list and mask are the defaults; only the warehouse combo replaces them,
            // with its own query and "C".
            choiceList      = "";
            dropDownStyle   = 0;
            maskEdit        = "";
            // Kept apart from the literal 1 that most calls pass in the same position; only the
            // date calendar passes this value.
            widocznosc      = 3;

            varName         = "sli";                             
            fieldName       = "indek";
            parName         = "kkk";
            maxLength       = 100;                            
            numLength       = 10;
            dotLength       = 0;
            foreColor       = "0;0;0";
            backColor1      = "230;232;222";
            backColor2      = "237;235;224";
            gradientStyle   = 0;                                  
            // Like equal, lessThen and greaterThen, this stays empty; only the date calendar
            // passes oper, and the other calls put "" in its place.
            oper            = "";                               // Operator logiczny pomiêdzy aktualn¹ selekcj¹ a nastêpn¹
            equal           = "";
            lessThen        = "";                               // "N"Nie lub "T"Tak, czy ma byæ wyszukiwanie "<"
            greaterThen     = "";                               // "N"Nie lub "T"Tak, czy ma byæ wyszukiwanie ">"

            // Sort selector whose label lists the codes 1 to 4; it passes empty field and
            // parameter names.
            WARS("Currency",            maxLength,      numLength,      dotLength,      choiceList,     dropDownStyle,  
                maskEdit,           "nr_sort",          "",             "",             1,                                "Sort : Indeks=1, Nazwa=2, Ilość=3, Wartość=4",     foreColor,      backColor1, backColor2,     gradientStyle,  "",       equal,       lessThen,      greaterThen);
            // The query returns v as the warehouse code and k as the code, a space and the name,
            // ordered by code. Coalesce keeps k from becoming null when the name is missing, so
            // code 01 without a name gives "01 ".
            WARS("ComboBox",            maxLength,      numLength,      dotLength,      "select magazyn as v, magazyn || ' ' || coalesce(nazwa,'') as k from mg_magazyny order by magazyn",   
                dropDownStyle,      "C",                "magazyn",      "magazyn",      "magazyn",                        1,                                "Magazyn",                                          foreColor,      backColor1, backColor2,     gradientStyle, "", equal, lessThen, greaterThen);
            // Its field name "indek" is the same value assigned to fieldName above.
            WARS("TextBox",             maxLength,      numLength,      dotLength,      choiceList,     dropDownStyle,      
                maskEdit,           "ind",              "indek",        "ind",          1,                                "Indeks",                                           foreColor,      backColor1, backColor2,     gradientStyle,  "",       equal,       lessThen,      greaterThen);
            // The column is prefixed with sln, unlike the bare names the other calls use.
            WARS("TextBox",             maxLength,      numLength,      dotLength,      choiceList,     dropDownStyle,       
                maskEdit,           "nazwa",            "sln.nazwa",    "nazwa",        1,                                "Nazwa asortymentu",                                foreColor,      backColor1, backColor2,     gradientStyle,  "",       equal,       lessThen,      greaterThen);
            // This is the only call passing 3 in the dropDownStyle position, widocznosc instead of
            // 1, and oper instead of "".
            WARS("MonthCalendar",       maxLength,      numLength,      dotLength,      choiceList,     3,                  
                maskEdit,           "data",             "data",         "data",         widocznosc,                       "Data dowodu  (RRRR-MM-DD)",                        foreColor,      backColor1, backColor2,     gradientStyle,   oper,    equal,       lessThen,      greaterThen);
            // The four checkboxes differ only in name and label, with empty field and parameter
            // names; they pass "" where other calls pass equal, which holds the same value here.
            WARS("CheckBox",            maxLength,      numLength,      dotLength,      choiceList,     dropDownStyle,       
                maskEdit,           "stanyujemne",      "",             "",             1,                                "Indeksy z ujemnym stanem",                         foreColor,      backColor1, backColor2,     gradientStyle,  "",       "",           lessThen,      greaterThen);
            WARS("CheckBox",            maxLength,      numLength,      dotLength,      choiceList,     dropDownStyle,       
                maskEdit,           "kumul_indek",      "",             "",             1,                                "Kumulować indeksy,cena średnia",                   foreColor,      backColor1, backColor2,     gradientStyle,  "",       "",           lessThen,      greaterThen);
            WARS("CheckBox",            maxLength,      numLength,      dotLength,      choiceList,     dropDownStyle,       
                maskEdit,           "druk_akcyza",      "",             "",             1,                                "Drukować akcyze               ",                   foreColor,      backColor1, backColor2,     gradientStyle,  "",       "",           lessThen,      greaterThen);
            WARS("CheckBox",            maxLength,      numLength,      dotLength,      choiceList,     dropDownStyle,       
                maskEdit,           "zerowe",           "",             "",             1,                                "Indeksy z zerowym stanem",                         foreColor,      backColor1, backColor2,     gradientStyle,  "",       "",           lessThen,      greaterThen);
            // Called only after all nine WARS definitions, with ComboRokMc2 last.
            ComboRokMc(true);
            ComboRokMc2(true, 1);
        }
    }
}

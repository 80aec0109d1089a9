#pragma warning disable 1591
#pragma warning disable 0465

using QualaTro.Report.H1;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrKary
{
    /// <summary>
    /// Klasa UPOMNIE
    /// </summary>
        public partial class UPOMNIE : ReportBase
        {
            #region Podklady
            /// <summary>
            /// Sets shared defaults first, because every WARS call below reads these fields; a call
            /// passes a literal only where its control must differ from them.
            /// </summary>
            public void A99(){
                //defaultowe ustawienia dla pojedynczej kontrolki
        	    choiceList = "" ;          // lista wyboru w formacie: "select kod as v from logowanie order by komp, kod", "kod,komp", "99888;74433", "T;N"
        	    // Defaults to editable. Both combos pass 1 so only listed values can be picked,
        	    // and the calendar passes 3.
        	    dropDownStyle = 0 ;        // czy combo edytowalne: 0=yes, 1=no
        	    maskEdit = "" ;            // maska danych wprowadzanych do pola: __.09% | UUU@LL_@^CC:DD^:DD^:DD(dd-mm-rrrr hh:mm:ss:1:1:1:>)
        	    // Defaults to 3 (inactive). Only the type, sort and both checkboxes pass 1, so
        	    // number, surname and letter date keep this value.
        	    widocznosc = 3;         // widoczność kontrolki na ekranie: 0-na ekranie edycyjnym, 1-na przeglądającym, 2-oba, 3-nieaktywna, 4-ukryta 
        	    varName = "sli";         // zmienna globalna wprowadzana do programu z klawiatury (uwaga na nazwy zmiennych ustalone przez system!)
        	    fieldName = "indek";       // nazwa pola bazy danych w formacie: tabela.pole (do dodawania nazwy bazy-używać bazowego systemu: kadry.tbl1.pole)
        	    parName = "kkk";           // nazwa parametru procedury wywoływanej przez snieżynkę
        	    // maxLength 14, numLength 10 and dotLength 0 go to every control, including the
        	    // combos and checkboxes.
        	    maxLength = 14;            // maksymalna długość danych wpisywanych do edytowalnego pola
        	    numLength = 10;            // długość liczbowa pola (liczba znaków)
        	    dotLength = 0;             // wielkość kropki dziesiętnej (wielkość miejsc po przecinku)
        	    foreColor = "0;0;0"; // kolor standardowy dla pola edycyjnego: R;G;B
        	    backColor1 = "230;232;222"; // kolor standardowy dla pola edycyjnego: R;G;B
        	    backColor2 = "237;235;224"; // kolor standardowy dla pola edycyjnego: R;G;B
        	    gradientStyle = 0;         // gradient latarka = 0...4
        	    // Empty by default. The checkboxes pass "=" here with equal 1, and the other calls
        	    // pass "" explicitly.
        	    oper = "";                 // operator logiczny w warunki WHERE: = lub in
        	    equal = "";                // na jakiej pozycji jest wstawiony operator
        	    lessThen = "";             // wartość maksymalna przedziału
            	greaterThen = "";          // wartość maksymalna przedziału

                // Captured once so the date default is fixed when the screen is built, not when
                // the letter is printed.
                dat = Now();

                // Passed as the equal value of the date-of-letter calendar so it opens on today;
                // the yyyy-MM-dd pattern always yields ten characters, such as YYYY-MM-DD.
                dd = Format(dat, "yyyy-MM-dd");        //dzisiejsza data

                //nr ewidencyjny
                WARS("TextBox",               //typ: TextBox, LabelBox, CheckBox, ListBox, ComboBox, NumericUpDown, MaskedTextBox, ListView, label
					maxLength,                //pole MaxLength
					numLength,                //pole Text_Length
					dotLength,                //pole DotLength
					choiceList,               //pole ChoiceList
					dropDownStyle,            //pole DropDownStyle
					maskEdit,                 //pole MaskEdit
					"nr_prac",                //pole varName
					"per.nr_prac",            //pole fieldName
					"nr_prac",                //pole parName
					widocznosc,               //pole widocznosc: 0-na ekranie edycyjnym, 1-na przeglądającym, 2-oba, 3-nieaktywna, 4-ukryta 
					"Numer ewidencyjny",      //pole nazwaLogiczna - opis pola na ekranie
					foreColor,                //pole foreColor 0;0;0 = black
					backColor1,               //pole backColor1 230;232;222 = backCream
					backColor2,               //pole backColor2 237;235;224 = backCream
					gradientStyle,            //pole gradientStyle
					oper,                     //pole oper
					equal,                    //pole equal
					lessThen,                 //pole lessThen
					greaterThen               //pole greaterThen
					);

                //nazwisko
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, 
                    "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, 
                    gradientStyle, "", equal, lessThen, greaterThen);

                //rodzaj
                WARS("ComboBox", maxLength, numLength, dotLength, 
                    "select 'nagany' as v, 'Nagana' as k union select 'upomnienia' as v, 'Upomnienie' as k", //choiceList
                    1, //dropDownStyle
                    maskEdit, 
                    "rodzaj", "", "", 
                    1, //widocznosc
                    "Nagana / Upomnienie", foreColor, 
                    "255;119;81",  //backColor1
                    backColor2, 
                    gradientStyle, "", equal, lessThen, greaterThen);

                //data pisma
                WARS("MonthCalendar", 
                    maxLength, numLength, dotLength, choiceList, 
                    3, //dropDownStyle
                    maskEdit, 
                    "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, 
                    gradientStyle, "", dd, lessThen, greaterThen);

                //Sortowanie
                WARS("ComboBox", maxLength, numLength, dotLength, 
                    "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", //choiceList
                    1, //dropDownStyle
                    maskEdit, 
                    "sort", "", "", 
                    1, //widocznosc
                    "Sort danych", foreColor, backColor1, backColor2, 
                    gradientStyle, "", equal, lessThen, greaterThen);

                //drukowac pieczecke
                WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, 
                    "pieczec", "", "", 
                    1,  //widocznosc
                    "Drukować pieczątke", foreColor, backColor1, backColor2,
                    gradientStyle, "=", 
                    1,  //equal
                    lessThen, greaterThen);

                //pominac osoby zwolnione
                WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, 
                    "aktywne", "", "", 
                    1,  //widocznosc
                    "Pominąć osoby zwolnione T/N?", foreColor, backColor1, backColor2, gradientStyle, 
                    "=", //oper
                    1,  //equal
                    lessThen, greaterThen);

                //opis przewinienia - tekst wstawiany do pisma
                //parametry: varName, LText, always, Max_Length, Min_Length, wsp_X, wsp_Y, szerokosc, wysokosc, indeks, Format
                SelTextBox ("opis", "Tu wpisz rodzaj przewinienia", false, 200, 3, 300, 50, 510, 50, 0, "");

            }
            #endregion Podklady
        }
}

/*
 * Builds a report's parameter list by setting a block of shared field values and then calling WARS
 * once per parameter, in a fixed order. Each call passes a control kind, length settings, an
 * optional SQL choice query, identifiers, a visibility value, a label, colors and an
 * operator/value pair. The fields act as defaults that every call reads, so they must be assigned
 * before the first call. A call overrides a default by passing a literal in that argument
 * position; the field itself is never changed.
 */
using System.Security.Cryptography;

using QualaTro.Algor;
namespace QualaTro.Report.H1.HrPisma
{
	public partial class INFORMUP : ReportBase
	{
        
        public void A99()
        {
            // An empty choiceList means no choice query. Calls that need a list pass their own
            // query in this position instead.
            choiceList = @"";
            dropDownStyle = 0;
            maskEdit = @"";
            // This is the default visibility value. Several calls pass 1 here directly rather than
            // using this field.
            widocznosc = 3;
            varName = @"sli";
            fieldName = @"indek";
            parName = @"kkk";
            maxLength = 14;
            numLength = 10;
            dotLength = 0;
            // Colors are written as three semicolon-separated numeric components.
            foreColor = @"0;0;0";
            backColor1 = @"230;232;222";
            backColor2 = @"237;235;224";
            gradientStyle = 0;
            oper = @"";
            equal = @"";
            lessThen = @"";
            greaterThen = @"";

            // dd holds today's date as a four-digit year, month and day joined by dashes. The four
            // date parameters at the end use it as their preset value.
            dat = Now();
            dd = Format(dat, "yyyy-MM-dd");
            // Every choice query in this method returns a value column v and a display column k.
            // This one supplies the position ids for the Stanowisko combo box.
            st = "select distinct id as v, nazwa as k from ka_stanowiska order by nazwa";              

            // Only the first five calls pass table-qualified column names here, such as
            // per.nr_prac. Every later call passes empty strings in these two positions.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "nr_prac", "per.nr_prac", "nr_prac", widocznosc,
                "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "nazwisko", "per.nazwisko", "nazwisko", widocznosc,
                "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // This call overrides both dropDownStyle and visibility with 1 for this one parameter.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, 1, maskEdit,
                "mp.prdz2", "mp.prdz2", "mp.prdz2", 1,
                "Miejsce pracy - aktualne", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, st, dropDownStyle, maskEdit,
                "st.id", "st.id", "st.id", 1,
                "Stanowisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                        
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "d_start", "umg.d_start", "d_start", widocznosc, "Data przyjęcia", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // No column is given here. The "=" operator with "1" supplies the checkbox's preset
            // value.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "zwolnieni", "", "", 1, "Pominąć osoby zwolnione T/N?", foreColor, backColor1, backColor2, gradientStyle, "=", @"1", lessThen, greaterThen);
            
            // The description serves as both value and label. coalesce turns a missing description
            // into an empty label.
            czas = @"
            		select poz.opis as v, coalesce(poz.opis,'') as k
            		from ka_slownik_poz poz
            		join ka_slownik sl on sl.id = poz.id_ka_slownik and sl.kods = 'CZASWYPOUM'
            		order by k
            		 ";
            // A choice query sits in the TextBox's choiceList slot. The 255;119;81 background
            // replaces backColor1 for this call and each following call through urlop_d_g.
            WARS("TextBox", maxLength, numLength, dotLength, czas, dropDownStyle, maskEdit,
                "okres", "", "",  widocznosc,
                "Okres wypowiedzenia", foreColor, @"255;119;81", backColor2, gradientStyle, "", "", lessThen, greaterThen);

            // Rows without a code are filtered out because the code is the returned value. The
            // label joins the code and its description with a space.
            wersja = @"
            		select poz.kods as v, poz.kods||' '||coalesce(poz.opis,'') as k
            		from ka_slownik_poz poz
            		join ka_slownik sl on sl.id = poz.id_ka_slownik and sl.kods = 'DORAPORTU'
            		where poz.kods is not null
            		order by k
            		 ";
            WARS("TextBox", maxLength, numLength, dotLength, wersja, dropDownStyle, maskEdit,
                "punkt1", "", "",  widocznosc,
                "Wersja punkt pierwszego", foreColor, @"255;119;81", backColor2, gradientStyle, "", "", lessThen, greaterThen);

            // The "=" operator with 12 presets this field. The next call presets godz_p to 40 the
            // same way.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "czas_p", "", "",  widocznosc,
                "Czas pracy/dobę", foreColor, @"255;119;81", backColor2, gradientStyle, @"=", 12, lessThen, greaterThen);
            
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "godz_p", "", "",  widocznosc,
                "Godzinowa norma tygodniowa", foreColor, @"255;119;81", backColor2, gradientStyle, @"=", 40, lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "nowy", "", "", 1, "Nowo przyjęty", foreColor, @"255;119;81", backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // The "=" operator is paired with the empty equal field here and in the next three
            // calls, so these four get no preset value.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "urlop_d", "", "",  widocznosc,
                "Wymiar urlopu w dniach", foreColor, @"255;119;81", backColor2, gradientStyle, @"=", equal, lessThen, greaterThen);

            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "urlop_g", "", "",  widocznosc,
                "Wymiar urlopu w godzinach", foreColor, @"255;119;81", backColor2, gradientStyle, @"=", equal, lessThen, greaterThen);

            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "urlop_d_d", "", "",  widocznosc,
                "Wymiar urlopu dodatkowego w dniach", foreColor, @"255;119;81", backColor2, gradientStyle, @"=", equal, lessThen, greaterThen);

            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "urlop_d_g", "", "",  widocznosc,
                "Wymiar urlopu dodatkowego w godzinach", foreColor, @"255;119;81", backColor2, gradientStyle, @"=", equal, lessThen, greaterThen);

            // Date parameters pass 3 as dropDownStyle and are preset to dd.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit,
                "datap", "", "",  widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, @"=", dd, lessThen, greaterThen);
            
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit,
                "data_z", "", "",  widocznosc, "Data dostarczenia zaświadczenia", foreColor, backColor1, backColor2, gradientStyle, @"=", dd, lessThen, greaterThen);

            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit,
                "data_od", "", "",  widocznosc, "Data obowiązywania od", foreColor, backColor1, backColor2, gradientStyle, @"=", dd, lessThen, greaterThen);

            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit,
                "data_do", "", "",  widocznosc, "Data obowiązywania do", foreColor, backColor1, backColor2, gradientStyle, @"=", dd, lessThen, greaterThen);

            // This inline query yields two fixed choices: N for surname and E for employee number.
            WARS("ComboBox", maxLength, numLength, dotLength,
            	"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k",				
            	1, maskEdit,
                "sort", "", "",  1,
                "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // The tytul checkbox and the pieczec checkbox below both take "=" with the integer 1
            // as their preset.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "tytul", "", "", 1, "Drukować tytuł pisma", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);

        }     

	}
}

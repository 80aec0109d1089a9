/*
 * Builds this report's input form. A99 first assigns a set of shared fields, then calls WARS once
 * per input, in the order shown. Each call passes a control type, lengths, a choice list or SQL
 * query, a field name, a visibility value, a caption, colours and comparison values. Most calls
 * reuse the shared fields. A call that needs something different passes a literal in that argument
 * position instead.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZestawienia
{
    #region - Class KADRYWYPOSAZENIEZ
    public partial class KADRYWYPOSAZENIEZ:ReportBase
    {
        #region - Do
		#region - Method A99
        public void A99()
        {
            #region --- [ Zmienne ] ---
            
            // These assignments must run before any WARS call, because every later call reads
            // these fields. Changing one here changes every input that uses it.
            choiceList  = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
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

            stan = "select id::text as v,kod as k,nazwa as o  from ka_stanowiska order by kod";
            dat = Now();
            // dd holds the current date as year-month-day text, in the format the calendar
            // captions ask for.
            dd = Format(dat, "yyyy-MM-dd");
            // The query returns rodzaj as both v and k, so each choice's stored value and its
            // displayed text are identical.
            rodz_szkol = "select sl.rodzaj as v, sl.rodzaj as k from ka_wyposazenie_rodzaj sl order by k";

            #endregion

             #region --- [ Parametry I zestawu ] ---
            
                    WARS("TextBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_zlec","nr_zlec","nr_zlec",widocznosc,"Numer ewidencyjny",foreColor,backColor1,backColor2,gradientStyle,oper,equal, lessThen,greaterThen);
                    WARS("TextBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nazwisko","nazwisko","nazwisko",widocznosc,"Nazwisko",foreColor,backColor1,backColor2,gradientStyle,oper,equal, lessThen,greaterThen);
                    // Only this calendar gets dd in the slot the other calls fill with the empty
                    // equal field, and its two name arguments after d_waznosci are empty strings.
                    WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"d_waznosci","","",widocznosc,"Stan na dzień (RRRR-MM-DD)",foreColor,backColor1,backColor2,gradientStyle,oper,dd, lessThen,greaterThen);
                    // The inline query unions two constant rows, T and N. The literal 1 replaces
                    // dropDownStyle and the visibility value, while the following calls keep
                    // widocznosc.
                    WARS("ComboBox", maxLength,numLength,dotLength,"select 'T' as v,'Wykaz osób bez wyposażenia' as k union select 'N' as v,'Wykaz osób z wyposażeniem' as k",1,maskEdit,"typ_raportu","","",1,"Rodzaj raportu",foreColor,backColor1,backColor2,gradientStyle,oper,equal, lessThen,greaterThen);

			       // This combo takes its choices from rodz_szkol and passes "C" where other calls
			       // pass the empty maskEdit.
			       WARS("ComboBox", maxLength,numLength,dotLength,rodz_szkol,1,"C","b.rodzaj","b.rodzaj","b.rodzaj",1,"Rodzaj wyposażenia",foreColor,backColor1,backColor2,gradientStyle,oper,equal, lessThen,greaterThen);
				   WARS("TextBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"b.parametr1","b.parametr1","b.parametr1",widocznosc,"Informacja dodatkowa ",foreColor,backColor1,backColor2,gradientStyle,oper, equal, lessThen,greaterThen);
                   WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"szk.d_wydania","szk.d_wydania","szk.d_wydania",widocznosc,"Data wydania (RRRR-MM-DD)",foreColor,backColor1,backColor2,gradientStyle,oper,equal, lessThen,greaterThen);
                   WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"szk.d_do","szk.d_do","szk.d_do",widocznosc,"Data do  (RRRR-MM-DD)",foreColor,backColor1,backColor2,gradientStyle,oper,equal, lessThen,greaterThen);
				   // This call passes an empty string for oper directly, and its inline query
				   // offers four one-letter codes: N, E, D and M.
				   WARS("ComboBox", maxLength,numLength,dotLength,"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k union select 'D' as v, 'Dział' as k union select 'M' as v, 'Miejsce pracy' as k",1,maskEdit,"sort","","",1,"Sort danych",foreColor,backColor1,backColor2,gradientStyle,"",equal, lessThen,greaterThen);
				   WARS("TextBox", maxLength,numLength,dotLength,choiceList,1,maskEdit,"mp.prdz2","mp.prdz2","mp.prdz2",1,"Miejsce pracy",foreColor,backColor1,backColor2,gradientStyle,oper,equal, lessThen,greaterThen);

                   // The query has a third column o, as stan has, and "P" sits in the equal slot.
                   WARS("ComboBox", maxLength,numLength,dotLength,"select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o",dropDownStyle,maskEdit,"per.zlec","per.zlec","per.zlec",1,"Status zleceniobiorcy P Aktywni/A Archiwum",foreColor,backColor1,backColor2,gradientStyle,"","P", lessThen,greaterThen);

            #endregion


            #region --- [ Wykonanie I zestawu ] ---
             // The CheckBox suma is the final input, added after all the filter and sort inputs.
             WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"suma","","",1,"Drukować  podsumowanie zbiorcze ",foreColor,backColor1,backColor2,gradientStyle,oper,equal, lessThen,greaterThen);

            #endregion


        }
        #endregion

        #endregion

    }
    #endregion
}

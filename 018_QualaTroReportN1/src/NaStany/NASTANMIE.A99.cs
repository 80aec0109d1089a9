/*
 * Builds the filter setup for a report by assigning shared default field values and then calling
 * WARS once for each filterable column, passing those defaults alongside a column name and label.
 * The final call to ComboRokMc(true) comes after every entry has been passed.
 */
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaStany
{
    public partial class NASTANMIE:ReportBase 
    {

        public void A99()
        {
            
            // These assignments must come before the WARS calls, because each call reads the
            // current field values as its arguments.
            choiceList = "";
            dropDownStyle = 0 ;
            maskEdit = "";
            widocznosc = 3 ;
            varName ="sli" ;
            fieldName = "indek" ;
            parName = "kkk" ;
            maxLength = 14 ;
            numLength = 10 ;
            dotLength = 0 ;
            // Colours are written as semicolon-separated triples, with 0;0;0 matching the Black
            // named in the trailing comment.
            foreColor = "0;0;0"; //"Black";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0 ;
            oper = "" ;
            equal = "";
            lessThen = "";
            greaterThen = "";

            // Each call passes its column name three times, followed by the visible label. Text
            // entries keep the empty choiceList and maskEdit defaults.
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"rejestr","rejestr","rejestr",1,"Rejestr",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"miejsce","miejsce","miejsce",1,"Miejsce",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"mie.nazwa","mie.nazwa","mie.nazwa",1,"Nazwa miejsca",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
           
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"indek","indek","indek",1,"Indeks",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            // Combo entries pass an SQL query in place of choiceList, with columns aliased v, k
            // and, here, o, ordered by k. They also pass "C" where text entries pass maskEdit.
            WARS("ComboBox",maxLength,numLength,dotLength,"select id as v, grupa as k, opis as o from na_grupy order by k",dropDownStyle,"C","slin.id_na_grupy","slin.id_na_grupy","slin.id_na_grupy",1,"Grupa",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"poz.kod_kreskowy","poz.kod_kreskowy","poz.kod_kreskowy",1,"Kod kreskowy",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"poz.nazwa","poz.nazwa","poz.nazwa",1,"Nazwa asortymentu",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS("ComboBox",maxLength,numLength,dotLength,"select jmiar as v, jmiar as k from na_jmiar order by k",dropDownStyle,"C","jmiar","jmiar","jmiar",1,"Jednostka miary",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            // The price entry uses the "Currency" kind but keeps the same shared length defaults
            // as the text entries.
            WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"cena","cena","cena",1,"Cena",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);

            ComboRokMc(true);
        }
    

    }
}

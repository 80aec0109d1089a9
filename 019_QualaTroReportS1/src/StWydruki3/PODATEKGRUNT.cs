/*
 * Declares the filter inputs for a report. A99 first sets a group of inherited default values,
 * then makes one WARS call per input. Each call passes a control kind ("CheckBox", "TextBox" or
 * "ComboBox"), a label, the names tied to the input and, for combo boxes, a SQL query whose v
 * column is the value and whose k column is the shown text. Seven further text inputs are added
 * only for three idfirm codes, and ComboRokMc(true) runs after all inputs.
 */
namespace QualaTro.Report.S1.StWydruki3
{
    public partial class PODATEKGRUNT : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Takes no arguments and returns nothing; its only effects are the field assignments below
        /// and the calls it makes, in source order.
        /// </summary>
        public void A99()
        {
                   // These defaults are passed positionally to every WARS call that uses the
                   // variable rather than a literal, so changing one here changes all those inputs
                   // at once.
                   choiceList = ""; 
                   dropDownStyle = 0; 
                   maskEdit = ""; 
                   // Only text inputs take this value; the combo boxes pass a literal 3 and the
                   // checkboxes a literal 1 in the same position, so they are unaffected by a
                   // change here.
                   widocznosc = 3; 
                   // varName, fieldName and parName are set here but are not among the arguments
                   // of any WARS call in this method.
                   varName = "kon"; 
                   fieldName ="s.konto"; 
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
            // Like the other checkboxes, this passes an empty string where text inputs pass a
            // third name such as "bnrinw".
            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"syntet","","",1,"Drukować tylko podsumowania",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"anrinw","nrinw","bnrinw",widocznosc,"Numer inwentarzowy",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"anazwa","nazwa","bnazwa",widocznosc,"Nazwa ŚT",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("ComboBox",maxLength,numLength,dotLength,"select id as v,kods||' '||opis as k from st_rodzs",dropDownStyle,maskEdit,"aid_st_rodzs","id_st_rodzs","bid_st_rodzs",3,"S-ŚT, W-Wyposaż. N-WNiP",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            // In PostgreSQL, DISTINCT ON keeps the first row of each kods group by the ORDER BY.
            // With prrmm ascending and nulls last, a kods with rows of prrmm 5 and null yields the
            // row with 5, so its opis supplies the label. This call also passes mask "C" instead
            // of the empty default.
            WARS("ComboBox",maxLength,numLength,dotLength,"select distinct on (kods) kods as v,kods||' '||opis as k from st_kst order by kods,prrmm nulls last",dropDownStyle,"C","akods","k.kods","bkods",3,"Klasyfikacja KŚT",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"grupa","grupa","grupa",widocznosc,"Grupa",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"aanalityka","analityka","banalityka",widocznosc,"Analityka 010/070",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("ComboBox",maxLength,numLength,dotLength,"select id as v,kods||' '||opis as k from st_wlas order by k",dropDownStyle,maskEdit,"aid_st_wlas","id_st_wlas","bid_st_wlas",3,"Typ własności",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_fabryczny","nr_fabryczny","nr_fabryczny",widocznosc,"Numer fabryczny",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            // This is the only call that sets non-empty comparison arguments, "=" and "0", and it
            // passes 3 instead of the dropDownStyle default of 0.
            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,3,maskEdit,"pozabil","e.pozabil","",1,"Ewidencja pozabilansowa ?",foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen); 
            // v is an alias of opis, so ordering by v satisfies the DISTINCT ON rule that the
            // leftmost ORDER BY term must match. When several rows share one opis, the kods shown
            // in k comes from whichever row PostgreSQL returns first.
            WARS("ComboBox",maxLength,numLength,dotLength,"select distinct on (opis) opis as v,opis||' '||kods as k from st_osoba order by v",dropDownStyle,"C","aosoba","osoba.opis","bosoba",3,"Osoba odpowiedzialna (opis)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            // This input and the numbered place and department inputs use the same name in the
            // first and third name positions, unlike the a/b prefixed pairs used elsewhere.
            WARS("ComboBox",maxLength,numLength,dotLength,"select distinct on (kods) kods as v,kods||' '||opis as k from st_osoba order by v",dropDownStyle,"C","osoba","osoba.kods","osoba",3,"Osoba odpowiedzialna (numer)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("ComboBox",maxLength,numLength,dotLength,"select distinct on (opis)  opis as v,opis||' '||kods as k from st_miejsce order by v",dropDownStyle,"C","amiejsce","miejsce.opis","bmiejsce",3,"Miejsce użytkowania (opis)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("ComboBox",maxLength,numLength,dotLength,"select distinct on (kods)  kods as v,kods||' '||opis as k from st_miejsce order by v",dropDownStyle,"C","miejsce","miejsce.kods","miejsce",3,"Miejsce użytkowania (numer)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("ComboBox",maxLength,numLength,dotLength,"select distinct on (opis)  opis as v,opis||' '||kods as k from st_dzial order by v",dropDownStyle,"C","adzial","dzial.opis","bdzial",3,"Dział (opis)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("ComboBox",maxLength,numLength,dotLength,"select distinct on (kods)  kods as v,kods||' '||opis as k from st_dzial order by v",dropDownStyle,"C","dzial","dzial.kods","dzial",3,"Dział (numer)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            // Only an exact match with one of these three codes adds the seven inputs below; for
            // any other idfirm value they are not declared.
            if( idfirm == "DEM" ||  idfirm == "ODG" ||  idfirm == "WPK") { 
            // Each of these names its column with the e. prefix and passes an empty third name,
            // the same pattern as the pozabil checkbox.
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nrinw_2","e.nrinw_2","",widocznosc,"Numer inwentarzowy 2",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_dzialki","e.nr_dzialki","",widocznosc,"Numer działki",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"wojewodztwo","e.wojewodztwo","",widocznosc,"Województwo",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"powiat","e.powiat","",widocznosc,"Powiat",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"gmina","e.gmina","",widocznosc,"Gmina",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"obreb","e.obreb","",widocznosc,"Obręb",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"miejscowosc","e.miejscowosc","",widocznosc,"Miejscowość",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
            }
            // Runs after every WARS call, including the conditional ones, so any inputs it adds
            // follow all of those declared above.
            ComboRokMc(true);
        }
    }
}

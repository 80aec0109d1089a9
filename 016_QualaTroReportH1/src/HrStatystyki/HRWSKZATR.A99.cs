/*
 * Builds the parameter set for a staff statistics report by filling shared default fields and
 * passing them, with per-parameter overrides, to a series of WARS calls. Each WARS call names a
 * control kind (MonthCalendar, TextBox, ComboBox or CheckBox), its identifiers and Polish caption.
 * Combo boxes take their choices from SQL strings that return a value column v and a display
 * column k. The method ends with ComboRokMc and ComboRokMc2.
 */
using System.Data.SqlClient;
using System.Linq;
using QualaTro.Algor;



namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class HRWSKZATR: ReportBase
    {
        
        public void A99()
        {
            // These fields are shared defaults that every WARS call below reads. A call that needs
            // something different passes a literal in that argument slot instead of changing the
            // field, so the defaults stay the same for later calls.
            p1 = 0;
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            
            varName = "kon";
            fieldName = "kontr.nip";
            parName = "nip";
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
            // DISTINCT ON (poz.kods) is PostgreSQL syntax and keeps one row per code from the
            // GRUPSTAN dictionary. The display text k joins the code and description with || (for
            // example a code followed by a space and its description).
            grupstan = @"select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            			from ka_slownik sl
            			JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'";
            	// Same query shape as grupstan, but for the DZIAŁ dictionary; the trailing space
            	// in the string does not change the SQL.
            	dz = @" select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            		from ka_slownik sl
            		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' ";
            
            // The date parameter passes the literal 3 in the dropDownStyle slot and empty strings
            // for its second and third names, unlike the text filters.
            WARS("MonthCalendar", maxLength,numLength,dotLength,choiceList,3,maskEdit,"data_rap","","",
            	widocznosc,"Wydruk na 1 dzień ",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            
            
            WARS("TextBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"imie","imie","imie",
                widocznosc,"Imię",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            
            WARS("TextBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nazwisko","nazwisko","nazwisko",
            	widocznosc,"Nazwisko",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

            WARS("TextBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nrprac","nr_prac","nrprac",
            	widocznosc,"Numer ewidencyjny",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

            // Unlike the other dictionary queries, this has no DISTINCT and shows only the
            // description, without the code.
            plec = "select poz.kods as v, poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'PLEC'";
            	
            WARS("ComboBox", maxLength,numLength,dotLength,plec,dropDownStyle,maskEdit,"plec","plec","plec",
            	widocznosc,"Płeć",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            	
            WARS("TextBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"kategoria","x.kategoria","kategoria",
            	widocznosc,"Kategoria ",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            	

            // The position list uses the same name as both value and display text, with duplicates
            // removed and sorted by name.
            stan = @"select distinct nazwa as v, nazwa as k from ka_stanowiska order by nazwa";
            
            // This combo passes "C" in the mask slot instead of the empty default, as do the
            // department and group combos further down.
            WARS("ComboBox", maxLength,numLength,dotLength,stan,dropDownStyle,"C","stanowisko","x.stanowisko","stanowisko",
            	widocznosc,"Stanowisko",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            
            
            // Checkboxes override the visibility with 1 and pass "=" and "1" as operator and
            // comparison value in place of the empty defaults.
            WARS("CheckBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"zawieszony","","",
                1,"Czy uwzględniać kartotekę zawieszonych ?",foreColor,backColor1,backColor2,gradientStyle,"=","1",lessThen,greaterThen);
            
            
            WARS("CheckBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"niepelnosprawnosc","","",
            	1,"Czy uwzględniać kartotekę niepełnosprawności ?",foreColor,backColor1,backColor2,gradientStyle,"=","1",lessThen,greaterThen);
            

            WARS("ComboBox", maxLength,numLength,dotLength,dz,dropDownStyle,"C","dzial","dzial","dzial",
                widocznosc,"Dział- aktualny",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
             

            WARS("ComboBox", maxLength,numLength,dotLength,grupstan,dropDownStyle,"C","grupa_st","grupa_st","grupa_st",
                widocznosc,"Grupa stanowiskowa - aktualna",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
	
	
            // These last two checkboxes compare with "0" rather than "1".
            WARS("CheckBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"grupadzial","","",
                 1,"Podział na działy",foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);            
            
            WARS("CheckBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"korekta","","",
                 1,"Korekta",foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);
  
            
            
            // Both calls come after every WARS call, so they follow the full parameter list.
            ComboRokMc(true);
            ComboRokMc2(true, 1);
     
        }

    }
}

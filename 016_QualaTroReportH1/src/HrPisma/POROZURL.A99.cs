using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPisma
{
  public partial class POROZURL:ReportBase
  {
    /// <summary>
    /// Builds the report's input form: each WARS call adds one field, in the order shown, using the
    /// shared defaults set below unless an argument overrides them.
    /// </summary>
    public void A99()
    {

choiceList="";				// w zaleznosci od dropDownStyle
dropDownStyle=0;			// 0-normal, 1-dropdown, 2-simple with no Edit
maskEdit="";			// maska edycji argumentu Fi e#.##
widocznosc=3;				// widocznosc pola iloscowego
varName="sli";				// nazwa zmiennej dla aspx i vb - pisana z malej
fieldName="indek";			// nazwa pola do wyswietlenia w views
parName="kkk";				// nazwa paremtru do wyswietlania
maxLength=14;				// dlugosc wyswietlanego pola
numLength=10;				// 4,2 - czesc numeryczna (tylko Text boxy)
dotLength=0;				// 4,2 - czesc dziesietna
foreColor="0;0;0";          // kolor liter RGB delimited ";"
backColor1="230;232;222";   // kolor tla 1 jesli podany
backColor2="237;235;224";   // kolor tla 2
gradientStyle=0;            // 0-gorna, 1-dolna, 2-prawa, 3-lewa
oper="";			// rownosciowy lub zakresowy operator  < <= > >= = <>
equal="";			// referencyjna wartosc < <= = >= > <> (between=, range=)
lessThen="";		// maksymalna wartosc on= "d", off=""
greaterThen="";		// minimalna wartosc on= "d", off=""

// The new contract date and the letter date both default to today, passed as a yyyy-MM-dd string
// with operator "=".
dat=Now();
dd=Format(dat,"yyyy-MM-dd");

st="select distinct id as v, nazwa as k from ka_stanowiska order by nazwa";

WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_prac","per.nr_prac","nr_prac",widocznosc,"Numer ewidencyjny",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nazwisko","per.nazwisko","nazwisko",widocznosc,"Nazwisko",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
// Position choices come from this query, with id as the value and name as the label; distinct and
// order by name keep the list unique and sorted.
WARS("ComboBox",maxLength,numLength,dotLength,st,dropDownStyle,maskEdit,"st.id","st.id","st.id",1,"Stanowisko",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
		
// This field alone overrides the first background colour, so it stands out from the others.
WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,3,maskEdit,"datau","","",widocznosc,"Data zawarcia nowej umowy",foreColor,"255;119;81",backColor2,gradientStyle,"=",dd,lessThen,greaterThen);

WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"d_end","d_end","d_end",widocznosc,"Data zwolnienia",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,3,maskEdit,"dend","","",widocznosc,"Data zwolnienia teoretyczna",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,3,maskEdit,"datap","","",widocznosc,"Data pisma",foreColor,backColor1,backColor2,gradientStyle,"=",dd,lessThen,greaterThen);

// Sort accepts only N (surname) or E (employee number); it has no column expressions, unlike the
// filter fields.
WARS("ComboBox",maxLength,numLength,dotLength,"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k",1,maskEdit,"sort","","",1,"Sort danych",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);

WARS("TextBox",maxLength,numLength,dotLength,choiceList,1,maskEdit,"mp.prdz2","mp.prdz2","mp.prdz2",1,"Miejsce pracy - aktualne",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"tytul","","",1,"Drukować tytuł pisma",foreColor,backColor1,backColor2,gradientStyle,"=",1,lessThen,greaterThen);
WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"pieczec","","",1,"Drukować pieczątke",foreColor,backColor1,backColor2,gradientStyle,"=",1,lessThen,greaterThen);
// Status defaults to the Aktywni label (value P) with operator "~", unlike the "=" used elsewhere.
WARS("ComboBox",maxLength,numLength,dotLength,"select 'P' as v, 'Aktywni' as k union select 'A' as v, 'Archiwum' as k",dropDownStyle,maskEdit,"per.prac","per.prac","per.prac",1,"Status pracownika ",foreColor,backColor1,backColor2,gradientStyle,"~","Aktywni",lessThen,greaterThen);
// The column expression turns a null d_end into false, so staff with no leaving date count as not
// left; the box starts unchecked (0).
WARS("CheckBox",maxLength,numLength,dotLength,choiceList,3,maskEdit,"zwolnieni","case when d_end is null then false else true end","zwolnieni",1,"Drukować pracowników zwolnionych ",foreColor,backColor1,backColor2,gradientStyle,"",0,lessThen,greaterThen);

    }
  }
}

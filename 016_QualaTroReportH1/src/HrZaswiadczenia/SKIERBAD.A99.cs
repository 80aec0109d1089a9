/*
 * Sets up the input controls of a report. Shared fields are first filled with default size, colour
 * and comparison settings. Each WARS call then passes those fields together with its own control
 * type, names, label, choice source and default value, and two SelTextBox calls follow. Because
 * the shared fields are read at each call, they must be assigned before the WARS calls, and
 * changing one affects every control that passes it. Choice lists are SQL text whose columns are
 * aliased v and k.
 */
using System.Linq;
using QualaTro.Algor;
using QualaTro.Report.H1;
namespace QualaTro.Report.H1.HrZaswiadczenia
{
	public partial class SKIERBAD:ReportBase
	{

		public void A99()
		{
			x=1;
			choiceList="";
			dropDownStyle=0;
			maskEdit="";
			// Only the Numer ewidencyjny, Nazwisko and Data pisma controls pass widocznosc (3);
			// the other calls pass a literal 1 in that position.
			widocznosc=3;
			varName="sli";
			fieldName="indek";
			parName="kkk";
			maxLength=200;
			numLength=10;
			dotLength=0;
			foreColor="0;0;0";
			backColor1="230;232;222";
			backColor2="237;235;224";
			gradientStyle=0;
			oper="";
			equal="";
			lessThen="";
			greaterThen="";
			// The current date is formatted as yyyy-MM-dd, for example 2024-03-05, and becomes the
			// default value of the Data pisma control together with the "=" operator.
			dat=Now();
			dd=Format(dat,"yyyy-MM-dd");
			st=" select id as v, nazwa as k from ka_stanowiska order by nazwa ";
			// Returns only the items of the dictionary whose kods is NAZWABADAN. Each item's opis
			// serves as both v and k, so the value passed on is the displayed text itself.
			rodz_badania="select poz.opis as v, poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'NAZWABADAN'";
			WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"numer","","",1,"Numer skierowania",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen); // 1
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_prac","nr_prac","nr_prac",widocznosc,"Numer ewidencyjny",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); // 2
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nazwisko","per.nazwisko","nazwisko",widocznosc,"Nazwisko",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); // 3
			WARS("ComboBox",maxLength,numLength,dotLength,rodz_badania,dropDownStyle,maskEdit,"rodzaj","rodzaj","rodzaj",1,"Rodzaj badania",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); // 4
			WARS("ComboBox",maxLength,numLength,dotLength,st,dropDownStyle,maskEdit,"st.id","st.id","st.id",1,"Stanowisko",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); // 5
			// Passes 1 in the dropDownStyle position instead of the shared value 0.
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,1,maskEdit,"mp.prdz2","mp.prdz2","mp.prdz2",1,"Miejsce pracy - aktualne",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); // 6
			WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"datap","","",widocznosc,"Data pisma",foreColor,backColor1,backColor2,gradientStyle,"=",dd,lessThen,greaterThen); // 7

			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"pieczec","","",1,"Drukować pieczątke",foreColor,backColor1,backColor2,gradientStyle,"=",1,lessThen,greaterThen); //8
			// The sort choice returns N for Nazwisko or E for Numer ewidencyjny.
			WARS("ComboBox",maxLength,numLength,dotLength,"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k" ,1,maskEdit,"sort","","",1,"Sort danych",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen); //9
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"zalacznik","","",1,"Drukować załącznik",foreColor,backColor1,backColor2,gradientStyle,"=",0,lessThen,greaterThen); //10
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"zwolnieni","","",1,"Drukować pracowników zwolnionych ",foreColor,backColor1,backColor2,gradientStyle,"",0,lessThen,greaterThen); //11
			// Uses the "~" operator, and its default "Aktywni" is the k label rather than the v
			// value P.
			WARS("ComboBox",maxLength,numLength,dotLength,"select 'P' as v, 'Aktywni' as k union select 'A' as v, 'Archiwum' as k" ,dropDownStyle,maskEdit,"aktyw","","",1,"Status  ",foreColor,backColor1,backColor2,gradientStyle,"~","Aktywni",lessThen,greaterThen); //12
			// The two SelTextBox calls differ only in name, label and the eighth argument (40 and
			// 100).
			SelTextBox("opis_stan","Opis stanowiska pracy",false,200,3,300,40,510,50,0," "); // 1
			SelTextBox("inne","Inne",false,200,3,300,100,510,50,0," "); // 2

		}
	}
}

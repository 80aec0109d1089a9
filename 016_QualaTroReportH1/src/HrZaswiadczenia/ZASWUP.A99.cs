/*
 * Builds the parameter controls for a report in A99: eight WARS calls each add one control (text
 * boxes, a combo box, a month calendar and a check box), and a final SelTextBox call adds one
 * more. The fields assigned at the start supply shared default arguments to every WARS call, so
 * they must be set before the calls run. The controls differ mainly in type (argument 0), name
 * (7), column bindings (8, 9), the value in slot 10, label (11), and the operator and default
 * value (16, 17).
 */
using System.Data.SqlClient;

using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
	public partial class ZASWUP: ReportBase
	{
		//------------------------
		public void A99()
		//------------------------
		{
			// Shared defaults for the calls below: an empty choice list and mask, drop-down style
			// 0, colour strings as semicolon-separated triples, and empty comparison strings.
			x		= 1;
			choiceList	= "";
			dropDownStyle	= 0;
			maskEdit	= "";
			widocznosc	= 3;

			varName		= "sli";
			fieldName	= "indek";
			parName		= "kkk";
			maxLength	= 200;
			numLength	= 10;
			dotLength	= 0;
			foreColor	= "0;0;0";
			backColor1	= "230;232;222";
			backColor2	= "237;235;224";
			gradientStyle	= 0;
			oper		= "";
			equal		= "";
			lessThen	= "";
			greaterThen	= "";
			// dd is the current moment as year-month-day with hyphens, used below as the
			// calendar's default value.
			dat		= Now();
			dd		= Format(dat, "yyyy-MM-dd");

			// The three header text boxes pass empty strings for arguments 8 and 9 and a literal 1
			// for argument 10.
			WARS(
				 "TextBox"		//0
				,maxLength		//1
				,numLength		//2
				,dotLength		//3
				,choiceList		//4
				,dropDownStyle		//5
				,maskEdit		//6
				,"nazwa_up1"		//7
				,""			//8
				,""			//9
				,1			//10
				,"Nazwa UP linia 1"	//11
				,foreColor		//12
				,backColor1 		//13
				,backColor2		//14
				,gradientStyle 		//15
				,""			//16
				,equal			//17
				,lessThen		//18
				,greaterThen		//19
			);
			WARS(
				 "TextBox"		//0
				,maxLength		//1
				,numLength		//2
				,dotLength		//3
				,choiceList		//4
				,dropDownStyle		//5
				,maskEdit		//6
				,"nazwa_up2"		//7
				,""			//8
				,""			//9
				,1			//10
				,"Nazwa UP linia 2"	//11
				,foreColor		//12
				,backColor1 		//13
				,backColor2		//14
				,gradientStyle 		//15
				,""			//16
				,equal			//17
				,lessThen		//18
				,greaterThen		//19
			);
			WARS(
				 "TextBox"		//0
				,maxLength		//1
				,numLength		//2
				,dotLength		//3
				,choiceList		//4
				,dropDownStyle		//5
				,maskEdit		//6
				,"numer"		//7
				,""			//8
				,""			//9
				,1			//10
				,"Numer zaświadczenia"	//11
				,foreColor		//12
				,backColor1 		//13
				,backColor2		//14
				,gradientStyle 		//15
				,""			//16
				,equal			//17
				,lessThen		//18
				,greaterThen		//19
			);
			// Unlike the header boxes, these two bind a per.-prefixed column (8) and a column name
			// (9), pass widocznosc (3) in slot 10, and pass the empty oper as argument 16.
			WARS(
				 "TextBox"		//0
				,maxLength		//1
				,numLength		//2
				,dotLength		//3
				,choiceList		//4
				,dropDownStyle		//5
				,maskEdit		//6
				,"nr_prac"	//7
				,"per.nr_prac"		//8
				,"nr_prac"		//9
				,widocznosc		//10
				,"Numer ewidencyjny"	//11
				,foreColor		//12
				,backColor1 		//13
				,backColor2		//14
				,gradientStyle 		//15
				,oper			//16
				,equal			//17
				,lessThen		//18
				,greaterThen		//19
			);
			WARS(
				 "TextBox"		//0
				,maxLength		//1
				,numLength		//2
				,dotLength		//3
				,choiceList		//4
				,dropDownStyle		//5
				,maskEdit		//6
				,"nazwisko"	//7
				,"per.nazwisko"		//8
				,"nazwisko"		//9
				,widocznosc		//10
				,"Nazwisko"	//11
				,foreColor		//12
				,backColor1 		//13
				,backColor2		//14
				,gradientStyle 		//15
				,oper			//16
				,equal			//17
				,lessThen		//18
				,greaterThen		//19
			);
			// The choice list is a SQL union giving two rows of v and k: 'N' labelled Nazwisko and
			// 'E' labelled Numer ewidencyjny. Drop-down style 1 replaces the shared 0.
			WARS(
				 "ComboBox"		//0
				,maxLength		//1
				,numLength		//2
				,dotLength		//3
				,"select 'N' as v, 'Nazwisko' as k union " +
					"select 'E' as v, 'Numer ewidencyjny' as k"	//4
				,1			//5
				,maskEdit		//6
				,"sort"			//7
				,""			//8
				,""			//9
				,1			//10
				,"Sort danych"		//11
				,foreColor		//12
				,backColor1 		//13
				,backColor2		//14
				,gradientStyle 		//15
				,""			//16
				,equal			//17
				,lessThen		//18
				,greaterThen		//19
			);
			// Operator "=" with dd makes today's date the default.
			WARS(
				 "MonthCalendar"	//0
				,maxLength		//1
				,numLength		//2
				,dotLength		//3
				,choiceList		//4
				,dropDownStyle		//5
				,maskEdit		//6
				,"datap"		//7
				,""			//8
				,""			//9
				,widocznosc		//10
				,"Data pisma"		//11
				,foreColor		//12
				,backColor1 		//13
				,backColor2		//14
				,gradientStyle 		//15
				,"="			//16
				,dd			//17
				,lessThen		//18
				,greaterThen		//19
			);
			// Operator "=" with value 1 passes 1 as the check box's default.
			WARS(
				 "CheckBox"		//0
				,maxLength		//1
				,numLength		//2
				,dotLength		//3
				,choiceList		//4
				,dropDownStyle		//5
				,maskEdit		//6
				,"pieczec"		//7
				,""			//8
				,""			//9
				,1			//10
				,"Drukować pieczątke"	//11
				,foreColor		//12
				,backColor1 		//13
				,backColor2		//14
				,gradientStyle 		//15
				,"="			//16
				,1			//17
				,lessThen		//18
				,greaterThen		//19
			);
			// Added after the WARS controls, with its numeric arguments given as literals rather
			// than the shared fields.
			SelTextBox(
				 "opis_dod"
				,"Opis dodatkowy"
				,false
				,200
				,3
				,300 
				,50
				,510 
				,50 
				,0
				,"" 
			);
		}
	}
}

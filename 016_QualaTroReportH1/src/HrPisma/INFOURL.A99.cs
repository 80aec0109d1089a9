/*
 * Declares the input controls for the INFOURL report. A99 sets shared fields, then makes eight
 * WARS calls in order, one per control. Each call passes the control type, lengths, choice source,
 * field names, widocznosc level, caption, colors, and an operator with its default value.
 * ComboRok(true) runs last. Most calls read the shared fields, so those must be set before the
 * WARS calls.
 */
namespace QualaTro.Report.H1.HrPisma {
	using QualaTro.Algor;
	public partial class INFOURL : ReportBase {
		public void A99 () {
			choiceList = "" ;
			dropDownStyle = 0 ;
			maskEdit = "" ;
			widocznosc = 3 ;
			varName = "sli" ;
			fieldName = "indek" ;
			parName = "kkk" ;
			maxLength = 14 ;
			numLength = 10 ;
			dotLength = 0 ;
			foreColor = "0;0;0" ;
			backColor1 = "230;232;222" ;
			backColor2 = "237;235;224" ;
			gradientStyle = 0 ;
			oper = "" ;
			equal = "" ;
			lessThen = "" ;
			greaterThen = "" ;
			// Today's date, formatted as yyyy-MM-dd, becomes the default that the Data pisma
			// calendar compares with =.
			dat  =  Now () ;
			dd  =  Format ( dat ,  "yyyy-MM-dd" ) ;
			// Gives id as v and nazwa as k, sorted by nazwa; distinct drops duplicate pairs.
			st  =  "select distinct id as v, nazwa as k from ka_stanowiska order by nazwa" ;
			WARS ( "TextBox" ,  maxLength ,  numLength ,  dotLength ,  choiceList ,  dropDownStyle ,  maskEdit ,  "nr_prac" ,  "per.nr_prac" ,  "nr_prac" ,  widocznosc ,  "Numer ewidencyjny" ,  foreColor ,  backColor1 ,  backColor2 ,  gradientStyle ,  oper ,  equal ,  lessThen ,  greaterThen ) ;
			WARS ( "TextBox" ,  maxLength ,  numLength ,  dotLength ,  choiceList ,  dropDownStyle ,  maskEdit ,  "nazwisko" ,  "per.nazwisko" ,  "nazwisko" ,  widocznosc ,  "Nazwisko" ,  foreColor ,  backColor1 ,  backColor2 ,  gradientStyle ,  "" ,  equal ,  lessThen ,  greaterThen ) ;
			// Unlike the two text boxes above, this passes 1 for dropDownStyle and widocznosc
			// instead of the shared values 0 and 3.
			WARS ( "TextBox" ,  maxLength ,  numLength ,  dotLength ,  choiceList ,  1 ,  maskEdit ,  "mp.prdz2" ,  "mp.prdz2" ,  "mp.prdz2" ,  1 ,  "Miejsce pracy - aktualne" ,  foreColor ,  backColor1 ,  backColor2 ,  gradientStyle ,  oper ,  equal ,  lessThen ,  greaterThen ) ;
			WARS ( "ComboBox" ,  maxLength ,  numLength ,  dotLength ,  st ,  dropDownStyle ,  maskEdit ,  "st.id" ,  "st.id" ,  "st.id" ,  1 ,  "Stanowisko" ,  foreColor ,  backColor1 ,  backColor2 ,  gradientStyle ,  oper ,  equal ,  lessThen ,  greaterThen ) ;
			WARS ( "MonthCalendar" ,  maxLength ,  numLength ,  dotLength ,  choiceList ,  3 ,  maskEdit ,  "datap" ,  "" ,  "" ,  widocznosc ,  "Data pisma" ,  foreColor ,  backColor1 ,  backColor2 ,  gradientStyle ,  "=" ,  dd ,  lessThen ,  greaterThen ) ;
			// A literal two-row query with no table, so the only choices are N and E.
			WARS ( "ComboBox" ,  maxLength ,  numLength ,  dotLength ,  "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k" ,  1 ,  maskEdit ,  "sort" ,  "" ,  "" ,  1 ,  "Sort danych" ,  foreColor ,  backColor1 ,  backColor2 ,  gradientStyle ,  "" ,  equal ,  lessThen ,  greaterThen ) ;
			// Like the calendar, both check boxes pass = with a default, here 1.
			WARS ( "CheckBox" ,  maxLength ,  numLength ,  dotLength ,  choiceList ,  dropDownStyle ,  maskEdit ,  "tytul" ,  "" ,  "" ,  1 ,  "Drukować tytuł pisma" ,  foreColor ,  backColor1 ,  backColor2 ,  gradientStyle ,  "=" ,  1 ,  lessThen ,  greaterThen ) ;
			WARS ( "CheckBox" ,  maxLength ,  numLength ,  dotLength ,  choiceList ,  dropDownStyle ,  maskEdit ,  "pieczec" ,  "" ,  "" ,  1 ,  "Drukować pieczątke" ,  foreColor ,  backColor1 ,  backColor2 ,  gradientStyle ,  "=" ,  1 ,  lessThen ,  greaterThen ) ;
			// Called only after all eight WARS calls.
			ComboRok ( true ) ;
		}
	}
}

/*
 * Sets up the input parameters of a report as a filter form. Shared settings are stored in
 * inherited fields first. Two SQL queries are built to fill the dropdown lists. Each form field is
 * then registered in turn with a WARS call, and the grid is named last.
 */
using System.Linq;
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrNieobecnosci {
  public partial class OKRESOCHRONNY : ReportBase {
    //przygotowanie parametrów
    public void A99() {
		//parametry wspólne dla wszystkich pol
		p1 = 0;	
		choiceList = "";
		dropDownStyle = 0;
		maskEdit = "";
		// Most fields are given this shared visibility value; the CheckBox call passes 1 in its
		// place.
		widocznosc = 3;

		
		//1
		varName = "kon";
		fieldName = "kontr.nip";
		parName = "nip";
		// These three length values are passed unchanged to every WARS call below.
		maxLength = 100;
		numLength  = 10;
		dotLength  =0;
		foreColor =  "0;0;0";
		backColor1 = "230;232;222";
		backColor2 = "237;235;224";
		gradientStyle = 0;
		oper = "";
		equal = "";
		lessThen = "";
		greaterThen = "";
		

		// Returns one row per department code (because of DISTINCT ON), with the code in v and
		// "code description" in k. Rows are kept only when kadry.where_dzial accepts that combined
		// text. The query feeds the Dział combo.
		dz = @" SELECT DISTINCT ON (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            		FROM ka_slownik sl
            		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ'
            		where  kadry.where_dzial(poz.kods||' '||poz.opis::text)
            	";
		// Builds the same kind of list from the GRUPSTAN dictionary, without the where_dzial
		// filter.
		grupstan = @"SELECT DISTINCT ON (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            			FROM ka_slownik sl
            			JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'
            	";
		

		prrmm = rokKal;
  		// Gives the date field a default of the current moment.
  		dat = Now();
// The date field uses operator "=" with dat as its value, and passes 3 where the other fields pass
// dropDownStyle.
WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datap", "", "", widocznosc, "Staż wyliczany na dzień", foreColor, backColor1, backColor2, gradientStyle, "=", dat, lessThen, greaterThen);
// This is the only field that gets a preset operator and value; the others pass the empty oper and
// equal.
WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kod", "kod", "kod", widocznosc, "Kod ubezpieczenia", foreColor, backColor1, backColor2, gradientStyle, "!~^", "....1.", lessThen, greaterThen);
WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wykszt", "", "", 1, "Czy uwzględniać wykształcenie", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);
WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer pracownika", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "imie", "imie", "imie", widocznosc, "Imię", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
// ComboBox fields pass an SQL query as their choice list and "C" in the mask position.
WARS("ComboBox", maxLength, numLength, dotLength, grupstan, dropDownStyle, "C", "grupa_st", "grupa_st", "grupa_st", widocznosc, "Grupa stanowiskowa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
WARS("ComboBox", maxLength, numLength, dotLength, dz, dropDownStyle, "C", "dzial", "dzial", "dzial", widocznosc, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
// The options are the distinct prdz2 values from ka_miejsce_prac, each used as both value and
// label.
WARS("ComboBox", maxLength, numLength, dotLength, " select distinct on (prdz2) prdz2 as v, prdz2 as k from ka_miejsce_prac", dropDownStyle, "C", "prdz2", "prdz2", "prdz2", widocznosc, "Identyfikator kadrowy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kategoria", "kategoria", "kategoria", widocznosc, "Kategoria", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "plec", "plec", "plec", widocznosc, "Płeć", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "latadoprzodu", "", "", widocznosc, "Ile lat rozpatrzyć do przodu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
// Names the grid only after all the fields have been registered.
grid = "selekcja";
    }
  }
}

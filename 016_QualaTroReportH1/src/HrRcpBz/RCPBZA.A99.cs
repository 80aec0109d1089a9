/*
 * Builds a report's input form by resetting a set of shared setting fields to defaults and then
 * calling WARS once per input, in a fixed order, passing a control kind, sizes, a choice source, a
 * field name, a caption, colours and comparison values. The field reset must come first, because
 * every later call reads those fields. The inputs are a start date, a day count, text filters, two
 * combo boxes fed by SQL lookups, and a run of checkboxes for what to print and which errors to
 * list.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrRcpBz
{
    public partial class RCPBZA : ReportBase
    {
        public void A99()
        {
        	// An empty choice list is passed by every call except the two combo boxes, which pass
        	// their SQL text in this position instead.
        	choiceList = "";
        	dropDownStyle = 0 ;
        	maskEdit  = "";
        	widocznosc = 3;	//(0=invisyble , 1 BP,2=BK,3=All)
        	varName  = "";
            fieldName="";
			parName   = "kkk";
			// These three sizes are shared by every call below. No call overrides them, so each
			// input receives 100, 10 and 0.
			maxLength = 100 ;
			numLength = 10 ;
			dotLength = 0 ;
			// Colours are semicolon-separated triples held as text. The date input passes its own
			// triple instead of backColor1.
			foreColor = "0;0;0" ;
			backColor1= "230;232;222" ;
			backColor2= "237;235;224" ;
			gradientStyle = 0 ;
			// The four comparison values start empty, so text and combo inputs pass no operator or
			// bound. Only the date input supplies an operator of its own.
			oper = "" ;
			equal = "" ;
			lessThen = "" ;
			greaterThen = "" ;
			
        	// The pattern puts the year first, so the value reads like 2024-05-31 and sorts as
        	// text in date order.
        	d = DataNowS("yyyy-MM-dd") ;
        	// Unlike the other inputs, this call passes the literal 3 where dropDownStyle goes. It
        	// also passes "=" and today's value d in the operator and equal positions, so the date
        	// starts at today. The date input, like the day count and the checkboxes, gives a name
        	// only in the first of the three name positions.
        	WARS( "MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit
        	    , "data_start", "", "", widocznosc, "Data analizy RCP"
        	    , foreColor, "255;119;81", backColor2, gradientStyle
        	    , "=", d, lessThen, greaterThen
        	    );
        	// The day count passes empty strings for both operator and equal, so it has no preset
        	// value.
        	WARS( "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
        	    , "il_dni", "", "", widocznosc, "Liczba dni analizy"
        	    , foreColor, backColor1, backColor2, gradientStyle
        	    , "", "", lessThen, greaterThen
        	    );
           
        	// Text and combo inputs repeat one name across all three name positions. Here that
        	// name is "y[2]".
        	WARS( "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
        	    , "y[2]", "y[2]", "y[2]", widocznosc, "Kategoria : U,F,S"
        	    , foreColor, backColor1, backColor2, gradientStyle
        	    , oper, equal, lessThen, greaterThen
        	    );
           
           	// DISTINCT ON is PostgreSQL syntax and keeps one row per kods. Its expression must
           	// lead the ORDER BY, which is why the query sorts by poz.kods. Column v is the code
           	// and k is the code joined to its description. In PostgreSQL a NULL opis makes k NULL.
           	dz = @"
            		SELECT DISTINCT ON (poz.kods) poz.kods AS v, poz.kods||' '||poz.opis AS k
            		FROM ka_slownik sl
            		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' order by poz.kods
            	";
           	// The department query replaces choiceList in this call, giving the combo its rows.
           	WARS( "ComboBox", maxLength, numLength, dotLength, dz, dropDownStyle, maskEdit
           	    , "dzial", "dzial", "dzial", widocznosc, "Dział "
           	    , foreColor, backColor1, backColor2, gradientStyle
           	    , oper, equal, lessThen, greaterThen
           	    );
           
           WARS( "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
               , "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny"
               , foreColor, backColor1, backColor2, gradientStyle
               , oper, equal, lessThen, greaterThen
               );

           WARS( "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
               , "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko"
               , foreColor, backColor1, backColor2, gradientStyle
               , oper, equal, lessThen, greaterThen
               );

           // Each checkbox passes 3 for dropDownStyle and an empty string for equal. It names
           // itself only in the first name position.
           WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
               , "druk_karta", "", "", widocznosc, "Drukować nr karty i grupe stan. "
               , foreColor, backColor1, backColor2, gradientStyle
               , oper, "", lessThen, greaterThen
               );
           
           WARS( "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
               , "karta", "karta", "karta", widocznosc, "Nr karty RCP"
               , foreColor, backColor1, backColor2, gradientStyle
               , oper, equal, lessThen, greaterThen
               );
           
           // This query matches the department query except for the dictionary code filtered on.
           // Rows come back as v and k in code order.
           grupstan = @"
            			SELECT DISTINCT ON (poz.kods) poz.kods AS v, poz.kods||' '||poz.opis AS k
            			FROM ka_slownik sl
            			JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN' order by poz.kods
            	        ";
           	// The grouping query stands in for choiceList here, just as dz does for the department
           	// combo.
           	WARS( "ComboBox", maxLength, numLength, dotLength, grupstan, dropDownStyle, maskEdit
           	    , "grupa_st", "grupa_st", "grupa_st", widocznosc, "Grupa stanowiskowa"
           	    , foreColor, backColor1, backColor2, gradientStyle
           	    , oper, equal, lessThen, greaterThen
           	    );
           
       	   // The print toggles from here up to the private-exit checkbox use identical arguments
       	   // apart from the name and the caption.
       	   WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
       	       , "wh_nieob", "", "", widocznosc, "Drukować nieobecnych (C+U+Z) "
       	       , foreColor, backColor1, backColor2, gradientStyle
       	       , oper, "", lessThen, greaterThen
       	       );
           
       	   WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
       	       , "wh_wolne", "", "", widocznosc, "Drukować dni wolne (51 52 53 91) "
       	       , foreColor, backColor1, backColor2, gradientStyle
       	       , oper, "", lessThen, greaterThen
       	       );
           
           WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
               , "wh_zm_23", "", "", widocznosc, "Drukować II i III zmiane "
               , foreColor, backColor1, backColor2, gradientStyle
               , oper, "", lessThen, greaterThen
               );

           WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
               , "wh_gnadl", "", "", widocznosc, "Drukować pracujących w g.nadliczbowych "
               , foreColor, backColor1, backColor2, gradientStyle
               , oper, "", lessThen, greaterThen
               );
            WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
               , "wh_spozn", "", "", widocznosc, "Drukować spóźnienia "
               , foreColor, backColor1, backColor2, gradientStyle
               , oper, "", lessThen, greaterThen
               );

           WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
               , "wh_deleg", "", "", widocznosc, "Drukować delegacje        ( status=5,4 ) "
               , foreColor, backColor1, backColor2, gradientStyle
               , oper, "", lessThen, greaterThen
               );
           
           WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
               , "wh_prywat", "", "", widocznosc, "Drukować wyjścia prywatne ( status=7,6 ) "
               , foreColor, backColor1, backColor2, gradientStyle
               , oper, "", lessThen, greaterThen
               );

          WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
               , "wh_praca", "", "", widocznosc, "Drukować obecnych w pracy ( status=2,3 ) "
               , foreColor, backColor1, backColor2, gradientStyle
               , oper, "", lessThen, greaterThen
               );

          // The checkboxes from here to the end carry captions prefixed for error listing and are
          // otherwise built like the print toggles.
          WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
               , "wh_b_nieob", "", "", widocznosc, "Błędy: nieobecni i jest WE/WY "
               , foreColor, backColor1, backColor2, gradientStyle
               , oper, "", lessThen, greaterThen
               );
          
          WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
               , "wh_b_wolne", "", "", widocznosc, "Błędy: dzień wolny i jest WE/WY lub NB"
               , foreColor, backColor1, backColor2, gradientStyle
               , oper, "", lessThen, greaterThen
               );
           
          WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
               , "wh_b_we_wy", "", "", widocznosc, "Błędy: brak WE/WY "
               , foreColor, backColor1, backColor2, gradientStyle
               , oper, "", lessThen, greaterThen
               );
          
          WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
               , "wh_b_harm", "", "", widocznosc, "Błędy: brak harmonogramu "
               , foreColor, backColor1, backColor2, gradientStyle
               , oper, "", lessThen, greaterThen
               );

          WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
               , "wh_b_rcpnb", "", "", widocznosc, "Błędy: brak RCP i brak nieobecności "
               , foreColor, backColor1, backColor2, gradientStyle
               , oper, "", lessThen, greaterThen
               );

          // Unlike the other checkboxes, this last one passes the shared equal field. That field
          // is still the empty string set at the start, so the call receives the same value as the
          // others.
          WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
                , "wh_b_rcpur", "", "", widocznosc, "Błędy: jest RCP i jest urlop        "
                , foreColor, backColor1, backColor2, gradientStyle
                , oper, equal, lessThen, greaterThen
               );
        }
    }
}

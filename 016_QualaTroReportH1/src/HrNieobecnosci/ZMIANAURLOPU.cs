/*
 * Builds the filter form for a staff report on leave and length-of-service data by calling WARS
 * once per control in a fixed sequence. A99 first sets a block of shared fields (colours, lengths,
 * blank operator strings, the visibility code) that every call reuses. Two of the dropdowns get
 * their options from SQL text kept in the fields dz and grupstan. After the last control, the grid
 * field is set.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrNieobecnosci
{ 
   public partial class ZMIANAURLOPU : ReportBase
      {
        										  
       
 
    		/// <summary>
    		/// Sets the shared defaults first and then passes those fields to each WARS call, so
    		/// changing a default here changes it for every control that takes it rather than a
    		/// literal.
    		/// </summary>
    		public void A99()
    		{
    			p1 = 0;
    			choiceList = "";
    			dropDownStyle = 0;
    			maskEdit = "";
    			// Every WARS call below passes this field as its visibility argument, so all nine
    			// controls get the same code.
    			widocznosc = 3;
    			varName = "kon";
    			fieldName = "kontr.nip";
    			parName = "nip";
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
    			
    			// Options for the Dział dropdown. DISTINCT ON (poz.kods) keeps one row per code. v
    			// is the code and k is the code, a space and the description, so code A1 with
    			// description Kadry gives v "A1", k "A1 Kadry". Only the dictionary whose kods is
    			// 'DZIAŁ' is read, and the database function kadry.where_dzial further filters
    			// rows on that label. Since ::text binds tighter than ||, only opis is cast.
    			dz = @" SELECT DISTINCT ON (poz.kods) poz.kods as v,poz.kods||' '||poz.opis as k
            		FROM ka_slownik sl
            		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ'
            		where  kadry.where_dzial(poz.kods||' '||poz.opis::text)
            	";
            	
            	// Same shape as dz, read from the 'GRUPSTAN' dictionary, but without the
            	// where_dzial filter, so every code found there is offered.
            	grupstan = @"SELECT DISTINCT ON (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            			FROM ka_slownik sl
            			JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'
            	";
            	
            	

// Becomes the value paired with the "~*^" operator on the 10-year seniority date control below.
prrmm = rokKal;   
// The date is formatted as a four-digit year, two-digit month and two-digit day joined by dashes.
// It is then sent with operator "=" to the datap control.
dat = DataNowS("yyyy-MM-dd") ;
     
             	
             	// The expression takes element 10 of the staz array and casts it to date. This
             	// call also uses the same expression in both expression slots.
             	WARS
            		(
                		"MonthCalendar",
                		maxLength,
                		numLength,
                		dotLength,
                		choiceList,
                		dropDownStyle,
                		maskEdit,
                		"staz_data", 
                		"staz[10]::date", 
                		"staz[10]::date",
                		widocznosc, /* 1= widoczny , 3 = niewidoczny*/
                		"Data nabycia 10 lat (staż+szkoła)", 
                		foreColor,
                		backColor1,
                		backColor2,
                		gradientStyle,
                		"~*^",
                		prrmm,
                		lessThen,
                		greaterThen
            		);
            		
// Unlike the other calls, this one passes the literal 3 where the others pass dropDownStyle, and
// it leaves both expression strings empty. Its only content is the name datap, the label, and
// today's date from dat.
WARS
            		(
                		"MonthCalendar",
                		maxLength,
                		numLength,
                		dotLength,
                		choiceList,
                		3,
                		maskEdit,
                		"datap", 
                		"", 
                		"",
                		widocznosc, /* 1= widoczny , 3 = niewidoczny*/
                		"Staż wyliczany na dzień", 
                		foreColor,
                		backColor1,
                		backColor2,
                		gradientStyle,
                		"=",
                		dat,
                		lessThen,
                		greaterThen
            		);

             // The plain text filters use the column name in all three name slots. Their operator
             // and value arguments stay blank.
             WARS
            		(
                		"TextBox",
                		maxLength,
                		numLength,
                		dotLength,
                		choiceList,
                		dropDownStyle,
                		maskEdit,
                		"nr_prac", 
                		"nr_prac", 
                		"nr_prac",
                		widocznosc, /* 1= widoczny , 3 = niewidoczny*/
                		"Numer pracownika", 
                		foreColor,
                		backColor1,
                		backColor2,
                		gradientStyle,
                		oper,
                		equal,
                		lessThen,
                		greaterThen
            		);
            		
             // Same pattern as nr_prac, for the column imie.
             WARS
            		(
                		"TextBox",
                		maxLength,
                		numLength,
                		dotLength,
                		choiceList,
                		dropDownStyle,
                		maskEdit,
                		"imie", 
                		"imie", 
                		"imie",
                		widocznosc, /* 1= widoczny , 3 = niewidoczny*/
                		"Imię", 
                		foreColor,
                		backColor1,
                		backColor2,
                		gradientStyle,
                		oper,
                		equal,
                		lessThen,
                		greaterThen
            		);
            		
            		
             // Same pattern, for the column nazwisko.
             WARS
            		(
                		"TextBox",
                		maxLength,
                		numLength,
                		dotLength,
                		choiceList,
                		dropDownStyle,
                		maskEdit,
                		"nazwisko", 
                		"nazwisko", 
                		"nazwisko",
                		widocznosc, /* 1= widoczny , 3 = niewidoczny*/
                		"Nazwisko", 
                		foreColor,
                		backColor1,
                		backColor2,
                		gradientStyle,
                		oper,
                		equal,
                		lessThen,
                		greaterThen
            		);
            		
             // A ComboBox whose option list is the grupstan query. It passes "C" in the mask
             // position, as the other two ComboBoxes do.
             WARS
            		(
                		"ComboBox",
                		maxLength,
                		numLength,
                		dotLength,
                		grupstan,
                		dropDownStyle,
                		"C",
                		"grupa_st", 
                		"grupa_st", 
                		"grupa_st",
                		widocznosc, /* 1= widoczny , 3 = niewidoczny*/
                		"Grupa stanowiskowa", 
                		foreColor,
                		backColor1,
                		backColor2,
                		gradientStyle,
                		oper,
                		equal,
                		lessThen,
                		greaterThen
            		);


             // Same layout as the group ComboBox, but its options come from the department query
             // in dz, so they are already narrowed by kadry.where_dzial.
             WARS
            		(
                		"ComboBox",
                		maxLength,
                		numLength,
                		dotLength,
                		dz,
                		dropDownStyle,
                		"C",
                		"dzial", 
                		"dzial", 
                		"dzial",
                		widocznosc, /* 1= widoczny , 3 = niewidoczny*/
                		"Dział", 
                		foreColor,
                		backColor1,
                		backColor2,
                		gradientStyle,
                		oper,
                		equal,
                		lessThen,
                		greaterThen
            		);


             // The option query is written inline here. It takes one row per distinct prdz2 from
             // ka_miejsce_prac and uses that value as both v and k, so the shown text and the
             // stored value are the same.
             WARS
            		(
                		"ComboBox",
                		maxLength,
                		numLength,
                		dotLength,
                		" select distinct on (prdz2) prdz2 as v, prdz2 as k from ka_miejsce_prac",
                		dropDownStyle,
                		"C",
                		"prdz2",
                		"prdz2",
                		"prdz2",
                		widocznosc, /* 1= widoczny , 3 = niewidoczny*/
                		"Identyfikator kadrowy",
                		foreColor,
                		backColor1,
                		backColor2,
                		gradientStyle,
                		oper,
                		equal,
                		lessThen,
                		greaterThen
            		);
            		
            		
            		 // The last control is added, a plain text filter on kategoria built from the
            		 // shared defaults.
            		 WARS
            		(
                		"TextBox",
                		maxLength,
                		numLength,
                		dotLength,
                		choiceList,
                		dropDownStyle,
                		maskEdit,
                		"kategoria", 
                		"kategoria", 
                		"kategoria",
                		widocznosc, /* 1= widoczny , 3 = niewidoczny*/
                		"Kategoria", 
                		foreColor,
                		backColor1,
                		backColor2,
                		gradientStyle,
                		oper,
                		equal,
                		lessThen,
                		greaterThen
            		);
            		
            		// Assigned only after all controls have been added.
            		grid = "selekcja";

            		
    		}
    		}
    		
    		   
}

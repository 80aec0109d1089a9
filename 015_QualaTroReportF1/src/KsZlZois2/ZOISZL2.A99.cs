using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;



/*definiuje zmienne i tworzy kontrolki (textbox i comboList) na formatce
*dod. kontrolki powinny być tworzone w metodzie A99;	 
dla kontrolki CheckBox, 
parametry choiceList, dropDownStyle,maskEdit, maxLength,numLength,dotLength nie występują 
*/
namespace QualaTro.Report.F1.KsZlZois2
{
	public partial class ZOISZL2 : ReportBase
	{
		public void A99()
		{
			// These shared fields are passed to every WARS call below, so each one must be set
			// before the first call; choiceList, dropDownStyle and maskEdit are not used by
			// CheckBox controls.
			choiceList = "";	 //opcjonalny wybór rodzajów 
			dropDownStyle = 0;//opcjonalnie:rozwijana lista Dropdown=0 lub DropdownList=2, tekst =1
			maskEdit = "";//szablon dla kontrolki maskedit		        
			widocznosc = 3;       	                        //h2 : zmWidocznosc;
			varName = "kon";                                //h2 : zmNazwa;
	        fieldName = "s.konto";                           //h2: zmPole;
			parName = "kkk";                           //do jakiej zmiennej zostanie przypisana nowa wartość
			maxLength =1000;	// szerokość kontrolki							//h2 : zmSzerokosc;
			numLength = 10;									//h2 : zmNDlugosc;
			dotLength = 0;										//h2 : zmNPrecyzja;
		
			foreColor = "0;0;0";								//h2 : zmKolorf;
			backColor1 = "230;232;222";							//h2 : zmKolor1;
			backColor2 = "237;235;224";							//h2 : zmKolor2;
			gradientStyle = 0;
			oper = "";							
			equal = "";		
			lessThen = "";		
			greaterThen="";
			// Only the account field is bound to the column s.konto and uses its own highlight
			// color "255;119;81" in place of backColor1.
			WARS(
			      "Konto",  maxLength,numLength,dotLength,  choiceList,dropDownStyle, maskEdit,
					"konto", "s.konto", "konto",		
					 widocznosc, "Konto księgowe" /* zmOpis*/,  foreColor,                    
					 "255;119;81",  backColor2,  gradientStyle,
					 oper, equal,  lessThen, greaterThen);
			// The two grouping levels p31 and p32 pass an empty operator and no field, so they
			// shape the grouping rather than filter on a column.
			WARS(
				     "Currency",  maxLength,numLength,dotLength,  choiceList,dropDownStyle, maskEdit,
					"p31", "", "",		
					 1, "Kumulacja  I stopień" /* zmOpis*/,  foreColor,                    
					 backColor1, backColor2,   gradientStyle,
					 "", equal,  lessThen, greaterThen);
		    WARS(
					  "Currency",  maxLength,numLength,dotLength,  choiceList,dropDownStyle, maskEdit,
					"p32", "", "",		
					 1, "Kumulacja II stopień" /* zmOpis*/,  foreColor,                    
					backColor1, backColor2,   gradientStyle,
					 "", equal,  lessThen, greaterThen);
		    WARS(
					  "CheckBox",  maxLength,numLength,dotLength,  choiceList,dropDownStyle, maskEdit,
					"pozabil", "", "",		
					 1, "Konta pozabilansowe" /* zmOpis*/,  foreColor,                    
					backColor1, backColor2,   gradientStyle,
					 oper, equal,  lessThen, greaterThen);
			// For these switches the operator "=" with value 1 appears to make them start ticked,
			// while pozabil passes the empty oper and starts unticked.
			WARS(
					     "CheckBox",  maxLength,numLength,dotLength,  choiceList,dropDownStyle, maskEdit,
					"druk_bo", "", "",		
					 1, "Drukować obroty BO" /* zmOpis*/,  foreColor,                    
					backColor1, backColor2,   gradientStyle,
					 "=", 1, lessThen, greaterThen);

			WARS(
					      "CheckBox",  maxLength,numLength,dotLength,  choiceList,dropDownStyle, maskEdit,
					"druk_mc", "", "",		
					 1, "Drukować obroty m-c" /* zmOpis*/,  foreColor,                    
					backColor1, backColor2,   gradientStyle,
					 "=", 1, lessThen, greaterThen);

			WARS(
				   "CheckBox",  maxLength,numLength,dotLength,  choiceList,dropDownStyle, maskEdit,
					"salda_zero", "", "",		
					 1, "Drukować konta z saldem=0" /* zmOpis*/,  foreColor,                    
					backColor1, backColor2,   gradientStyle,
					 "=", 1, lessThen, greaterThen);
			wersjad = true;  //ta wersja uzywana do roznicowania wydruków "zwykłych w "WK" z róznicującym pwpis na wersji, gdy jedna baza
			// The buffered-entries switch is added only for company "WPK", but wersjad is set to
			// true for every company on the line above, so other companies always run with it on.
			if (idfirm=="WPK") WARS(
						     "CheckBox",  maxLength,numLength,dotLength,  choiceList,dropDownStyle, maskEdit,
							"wersjad", "", "",		
							 1, "Drukować dane +Bufor" /* zmOpis*/,  foreColor,                    
							backColor1, backColor2,   gradientStyle,
							 "=", 1, lessThen, greaterThen);
  // Year and month selection comes last, after all report variables are defined.
  ComboRokMc(true);
 }
	}

}

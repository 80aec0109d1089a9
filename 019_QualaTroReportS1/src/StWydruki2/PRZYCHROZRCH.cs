/*
 * Builds the input form for a report on fixed-asset income and outgoings: A99 first sets a group
 * of shared defaults, then calls WARS once per input, passing the control kind, a lookup query or
 * empty list, field and column names, visibility, a label, colours and a default operator and
 * value. Most calls reuse the shared defaults, so setting one before A99 reaches a call changes
 * every later call that passes it. Seven text inputs and one branch-office list are added only for
 * the idfirm codes DEM, ODG and WPK. The long-name checkbox is always added last.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.S1.StWydruki2
{
  public partial class PRZYCHROZRCH : ReportBase  
  {
    public  void A99()
    {
	// The first four characters of the yyyyMMdd string are the year, and dd carries that year as
	// the default for the document-date input.
	d = DataNowS("yyyyMMdd");
    dd = d.Substring(0,4);
	// These defaults are read by the WARS calls below, so they must be set before the first call.
	choiceList =  "" ;
	dropDownStyle =  0 ;
	maskEdit =  "" ;
	widocznosc =  3 ;

	varName =  "kon";
	fieldName =  "s.konto";
	parName =  "kkk";
	maxLength =  100;
	numLength =  10;
	dotLength =  0;
	foreColor = "0;0;0";
	backColor1 = "230;232;222";
	backColor2 = "237;235;224";
	gradientStyle =  0;
	oper ="";
	equal ="";
	lessThen="";
	greaterThen="";

	// The list comes from literal selects joined by union, each giving a value column v and a text
	// column k; 1 is passed in place of dropDownStyle and both column names are empty.
	WARS("ComboBox", maxLength, numLength, dotLength, 
          "select 'D' as v, 'Dział' as k union " +
          "select 'M' as v, 'Miejsce' as k union " +
          "select 'O' as v, 'Osoba' as k",1, maskEdit,"grup","","",widocznosc, "Grupowanie Dział/Osoba/Miejsce",
	 	foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);


	// The default passed here is the display text "Przychody", not its code 'P'.
	WARS("ComboBox", maxLength, numLength, dotLength, 
          "select 'P' as v, 'Przychody' as k union " +
          "select 'R' as v, 'Rozchody' as k",1, maskEdit,"przroz","","",widocznosc, "Przychody (P) Rozchody (R)",
	 	foreColor,backColor1,backColor2,gradientStyle,oper,"Przychody",lessThen,greaterThen);

	// The year in dd is the default value, paired with the operator "~*^" instead of the empty
	// oper.
	WARS("MonthCalendar", maxLength, numLength, dotLength, 
           choiceList, dropDownStyle,maskEdit,
	   "d_dowodu","d_dowodu","d_dowodu",widocznosc, "Data dokumentu",
	 	foreColor,backColor1,backColor2,gradientStyle,"~*^",dd,lessThen,greaterThen);

	// "B" is passed as the default value of the amortisation-type list.
	WARS("ComboBox", maxLength, numLength, dotLength, 
          "select 'B' as v, 'B' as k union " +
          "select 'P' as v, 'P' as k",1, maskEdit,"typam","","",widocznosc, "Typ amortyzacji",
	 	foreColor,backColor1,backColor2,gradientStyle,oper,"B",lessThen,greaterThen);

	// The same typdow column serves as both the stored value and the shown text.
	WARS("ComboBox", maxLength, numLength, dotLength, 
              "select typdow as v,typdow as k from st_typdow order by typdow", dropDownStyle,maskEdit,
	                                            "typdow","typdow","typdow",widocznosc, "Typ dowodu",
	 	foreColor,backColor1,backColor2,gradientStyle,oper,"",lessThen,greaterThen);

	// The text joins kods and opis with " - ", and the column is qualified by the alias d.
	WARS("ComboBox", maxLength, numLength, dotLength, 
              "select id as v,kods||' - '||opis as k  from st_sldow order by kods", dropDownStyle,maskEdit,
	                                            "id_st_sldow","d.id_st_sldow","id_st_sldow",widocznosc, "Tytuł dokumentu",
	 	foreColor,backColor1,backColor2,gradientStyle,oper,"",lessThen,greaterThen);

	// The three names differ only by the a and b prefixes around the column nrinw.
	WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit,
	                                            "anrinw","nrinw","bnrinw",widocznosc, "Numer inwentarzowy",
	 	foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);


	WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit,
	                                            "anazwa","nazwa","bnazwa",widocznosc, "Nazwa ŚT",
	 	foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

	// The visibility is the literal 3 rather than widocznosc; both are 3 at this point.
	WARS("ComboBox", maxLength, numLength, dotLength, 
              "select id as v,kods||' '||opis as k from st_rodzs", dropDownStyle,maskEdit,
	                                            "aid_st_rodzs","id_st_rodzs","bid_st_rodzs",3, "S-ŚT, W-Wyposaż. N-WNiP",
	 	foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);



	WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit,
	                                            "grupa","grupa","grupa",widocznosc, "Grupa",
	 	foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

	// The mask "C" replaces the empty maskEdit, and distinct keeps each department description
	// once.
	WARS("ComboBox", maxLength, numLength, dotLength, 
        "select distinct  opis as v,opis as k from st_dzial order by opis", dropDownStyle,"C",
	                                            "dzopis","dz.opis","dzopis",3, "Dział",
	 	foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

	WARS("ComboBox", maxLength, numLength, dotLength, 
        "select distinct  opis as v,opis as k from st_miejsce order by opis", dropDownStyle,"C",
	                                            "miopis","mi.opis","miopis",3, "Miejsce użytkowania",
	 	foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

	WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit,
	                                            "nr_fabryczny","e.nr_fabryczny","nr_fabryczny",widocznosc, "Numer fabryczny",
	 	foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);


// distinct on keeps one row per number and year pair; coalesce turns a missing number into an
// empty string, so a row with no number but year Y shows as "-Y".
string sel16 = @"select distinct on (fa.nr_dowodu,fa.rok_fak) stfa.id_ks_faz as v,
            		coalesce(fa.nr_dowodu,'')||'-'||fa.rok_fak as k from st_faktura stfa
            		left join ks_faz fa on fa.id=stfa.id_ks_faz order by fa.nr_dowodu,fa.rok_fak";
	// The mask "N" and dropDownStyle 1 are passed instead of the shared values.
	WARS("ComboBox", maxLength, numLength, dotLength, sel16, 1,"N",
	    "faz","","",3, "Faktura zakupu (numer'-'rok)",
	    foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

// Same pattern as sel16, but the invoice id from st_faktura is joined to mg_sprzedaz and labelled
// with its number and year.
string sel17 = @"
			select distinct on (sp.nr_dowodu,sp.rok) stfa.id_ks_faz as v,
			coalesce(sp.nr_dowodu,'')||'-'||sp.rok as k from st_faktura stfa
			left join mg_sprzedaz sp on sp.id=stfa.id_ks_faz order by sp.nr_dowodu,sp.rok";
	WARS("ComboBox", maxLength, numLength, dotLength, sel17, 1,maskEdit,
	    "sprz","","",3, "Faktura sprzedaży (numer)",
	    foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);



	// 3 takes the dropDownStyle slot, and the default is the operator "=" with value "0".
	WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3,maskEdit,"pozabil",
		                                            "e.pozabil","",1, "Ewidencja pozabilansowa ?",
	 	foreColor,backColor1,backColor2,gradientStyle,"=", "0",lessThen,greaterThen);

	// coalesce gives a missing liquidation date a far-future value, so those rows still meet the
	// ">=" check against rok.
	WARS("MonthCalendar", maxLength, numLength, dotLength, 
           choiceList, dropDownStyle,maskEdit,
	   "b_datli","coalesce(b_datli,'2099-12-31')","b_datli",1, "Data likwidacji ",
	 	foreColor,backColor1,backColor2,gradientStyle,">=",rok,lessThen,greaterThen);

    // Only these three idfirm codes get the extra text inputs and the branch list.
    if (idfirm=="DEM" || idfirm=="ODG" || idfirm=="WPK")
    {
	WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit,
	"nrinw_2",
	 "e.nrinw_2","",
	 widocznosc, "Numer inwentarzowy 2",
	foreColor,backColor1,backColor2,gradientStyle,
	oper,equal,lessThen,greaterThen);


	WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit,
	"nr_dzialki",
	 "e.nr_dzialki","",
	 widocznosc, "Numer działki",
	foreColor,backColor1,backColor2,gradientStyle,
	oper,equal,lessThen,greaterThen);


	WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit,
	"wojewodztwo",
	 "e.wojewodztwo","",
	 widocznosc, "Województwo",
	foreColor,backColor1,backColor2,gradientStyle,
	oper,equal,lessThen,greaterThen);


	WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit,
	"powiat",
	 "e.powiat","",
	 widocznosc, "Powiat",
	foreColor,backColor1,backColor2,gradientStyle,
	oper,equal,lessThen,greaterThen);



	WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit,
	"gmina",
	 "e.gmina","",
	 widocznosc, "Gmina",
	foreColor,backColor1,backColor2,gradientStyle,
	oper,equal,lessThen,greaterThen);


	WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit,
	"obreb",
	 "e.obreb","",
	 widocznosc, "Obręb",
	foreColor,backColor1,backColor2,gradientStyle,
	oper,equal,lessThen,greaterThen);


	WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit,
	"miejscowosc",
	 "e.miejscowosc","",
	 widocznosc, "Miejscowość",
	foreColor,backColor1,backColor2,gradientStyle,
	oper,equal,lessThen,greaterThen);

// sel1 adds a third column o with the branch name alone, next to the value v and the combined text
// k.
sel1 = "select oddz as v,oddz||' '||oddz_nazwa  as k,oddz_nazwa as o from wpx_oddz order by k";

	// The qualified name d.przekazanie_oddzial is used for the name, the column and the third name
	// alike.
	WARS("ComboBox", maxLength, numLength, dotLength, sel1, 1,maskEdit,"d.przekazanie_oddzial",
	                                            "d.przekazanie_oddzial","d.przekazanie_oddzial",3, "Przekazanie do/od",
	 	foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
}
	// Added after the branch for every idfirm; it has no column name.
	WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit,"nazwa_long_xls",
	                                            "","",1, "Drukować długą nazwę środka xls ?",
	 	foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    }
  }

}

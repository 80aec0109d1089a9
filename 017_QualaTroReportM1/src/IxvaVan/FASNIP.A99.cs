/*
 * Registers the filter parameters of the fasnip report. It first loads a set of shared default
 * values into fields, then passes them to WARS once per control, along with settings for that
 * control. Each WARS call names a control kind (CheckBox, ComboBox, TextBox, MonthCalendar or
 * Currency), gives the names it is bound under and a Polish label, and the combo boxes get an SQL
 * query in place of the empty choiceList. Three extra text filters are added only for certain firm
 * identifiers. The shared fields must be set before the first WARS call, because every call reads
 * them, and the two ComboRokMc calls come last.
 */
using System.Drawing.Drawing2D;
using System.Windows;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Report.M1.IxvaVan
{
	/// <summary>
	/// Klasa FASNIP obsługuje raport o nazwie fasnip
	/// </summary>
	public partial class FASNIP : ReportBase
	{
		/// <summary>
		/// Metoda dodaje wszystkie kontrolki do zestawu parametrów.		   
		/// </summary>  
		public void A99()
		      {
// Every WARS call below reads these shared defaults. The colour values are strings of three
// semicolon-separated components, and the other calls override only some of them, such as
// choiceList, maskEdit, oper or equal.
choiceList="";
dropDownStyle=0;
         maskEdit="";
         // Only the MonthCalendar calls pass widocznosc. The other calls pass a literal 1 or 3 in
         // the same position, so changing this value affects the date filters alone.
         widocznosc=3;
varName="sli";
fieldName="indek";
parName="kkk";
maxLength=100;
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

// The firm identifier is read once here, and the conditional block further down tests it.
idf=IdFirm();
            // Unlike the text filters, both CheckBox calls pass "=" as the operator and a number
            // in the equal position: 1 here and 0 for druk_sumy.
            WARS(this, "CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"blok_raport","blok_raport","blok_raport",1,"Drukować bez pomijanych rejestrów",foreColor,backColor1,backColor2,gradientStyle,"=",1,lessThen,greaterThen);
            // In PostgreSQL, distinct on (wartosc) keeps one row per wartosc value, so the list
            // has no repeated codes. The v and k aliases give each row's value and its displayed
            // description.
            WARS(this, "ComboBox",maxLength,numLength,dotLength,"select distinct on (wartosc) wartosc as v, opis as k from  iksys.sl_literalny where kods='RODZFAKT' ",dropDownStyle,"C","rodzaj","rodzaj","rodzaj",1,"Rodzaj faktury",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS(this, "ComboBox",maxLength,numLength,dotLength,"select spzap as v, opis as k from mg_spzap",dropDownStyle,"C","spzap","spzap","spzap",1,"Sposób płatności",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"rejestr","rejestr","rejestr",1,"Rejestr sprzedaży",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"magazyn","magazyn","magazyn",1,"Magazyn",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"typdo","typdo","typdo",1,"Typ dowodu",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            // This control is bound under "indek" in the middle name position, while the first and
            // last positions use "ind". The other text filters use the same name in all three
            // positions.
            WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"ind","indek","ind",1,"Indeks",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nazwa","nazwa","nazwa",1,"Nazwa asortymentu",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nip","nip","nip",1,"NIP kontrahenta",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"naz_kon","naz_kon","naz_kon",1,"Skrót kontrahenta",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
// Joins a dictionary header to its positions, keeping only entries whose header code is KATPRIOR.
// The coalesce stops a null opis from turning the whole concatenated text into null. For example,
// the code A with no description yields "A - " as both k and o.
sel_kontr_kat = "select p.kods as v,p.kods||' - '||coalesce(p.opis,'') as k,p.kods||' - '||coalesce(p.opis,'')  as o from firma_slownik s\r\n"+
			"            \t\t\t\tleft join firma_slownik_poz p on s.id=p.id_firma_slownik\r\n"+
			"            \t\t\t\twhere s.kods='KATPRIOR' order by p.kods";
            WARS(this, "ComboBox",maxLength,numLength,dotLength,sel_kontr_kat,dropDownStyle,"C","kat","kat","kat",1,"Kategoria kontrahenta",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"naz_odb","naz_odb","naz_odb",1,"Skrót odbiorcy",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"naz_dos","naz_dos","naz_dos",1,"Skrót dostawcy",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            // The date filters pass the empty oper, unlike the CheckBox calls, which fix "=".
            WARS(this, "MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"d_dowodu","d_dowodu","d_dowodu",widocznosc,"Data faktury   (RRRR-MM-DD)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS(this, "MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"term_p","term_p","term_p",widocznosc,"Termin płatności (RRRR-MM-DD)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS(this, "MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"d_sprzedazy","d_sprzedazy","d_sprzedazy",widocznosc,"Data sprzedaży  (RRRR-MM-DD)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS(this, "MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"d_vat","d_vat","d_vat",widocznosc,"Data VAT  (RRRR-MM-DD)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS(this, "MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"data","data","data",widocznosc,"Data dowodu magazynowgo (RRRR-MM-DD)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_akwiz","nr_akwiz","nr_akwiz",1,"Nr akwizytora",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"naz_akwiz","naz_akwiz","naz_akwiz",1,"Nazwisko akwizytora",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            // Numeric fields such as the discount percent and the invoice, document and receipt
            // numbers use the Currency kind with the literal 3 in the widocznosc position.
            WARS(this, "Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"pr_rabatu","pr_rabatu","pr_rabatu",3,"Procent rabatu",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS(this, "ComboBox",maxLength,numLength,dotLength,"select st_vat as v, st_vat as k from sl_vat order by k",dropDownStyle,"C","st_vat","st_vat","st_vat",3,"Stawka vat",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS(this, "Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_faktury","nr_faktury","nr_faktury",3,"Nr faktury",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS(this, "Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"numer","numer","numer",3,"Nr dowodu",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            // This combo box differs from the others. Its query yields only the values 1 and 2, it
            // passes 1 as dropDownStyle instead of the default 0, its last two name positions are
            // empty, and its equal position holds "2" instead of the empty equal field.
            WARS(this, "ComboBox",maxLength,numLength,dotLength,"select 1 as k,1 as v union select 2 as k,2 as v",1,maskEdit,"druk_s","","",1,"Drukować opisy zleceń? 1-Tak, 2-Nie",foreColor,backColor1,backColor2,gradientStyle,"","2",lessThen,greaterThen);
            WARS(this, "Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_paragonu","nr_paragonu","nr_paragonu",3,"Numer paragonu",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"osoba_add","osoba_add","osoba_add",3,"Osoba rejestrująca",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            // Opis I, II and III are registered only when Contains finds idf in this
            // comma-separated list. For any other firm, the report has no tekst1 to tekst3
            // filters.
            if(Contains("KEF,DEM,ZGK",idf)){
              WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"tekst1","tekst1","tekst1",3,"Opis I",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"tekst2","tekst2","tekst2",3,"Opis II",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"tekst3","tekst3","tekst3",3,"Opis III",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            }
            WARS(this, "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"konto","konto","konto",1,"Konto",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// Like druk_s, this CheckBox has empty field and parameter names.
			WARS(this, "CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_sumy","","",1,"Drukować tylko sumy faktur kontrahenta",foreColor,backColor1,backColor2,gradientStyle,"=",0,lessThen,greaterThen);

      // Both ComboRokMc calls come after the last WARS call.
      ComboRokMc(true);
      ComboRokMc2(true,1);
		}
	}
}

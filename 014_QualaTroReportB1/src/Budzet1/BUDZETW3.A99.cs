/*
 * Builds the report's parameter form in A99. It first sets shared sizing, mask and colour values
 * on the instance, then prepares SQL texts that feed the pick lists. It passes these, with a label
 * and a starting operator and value, to one WARS call per input in a fixed sequence, and finally
 * calls ComboRokMc and ComboRokMc2.
 */
namespace QualaTro.Report.B1.Budzet1
{
	//NOWE DRUKI - nazwa parametru do raporty !
	public partial class BUDZETW3 : QualaTro.Algor.ReportBase
	{
					
		public void A99()
		{
			//etykieta;szerTxt;szerNum;scaleNum,poleWielorakiWybor,typ_pola,wzorzecMaski,nazwaRaport,Pole,Indeks,Widocznosc,label,foreColor,backColor1,backColor2,gradientStyle,Oper,Const,parameterS,parameterD

			choiceList = ""; dropDownStyle = 0; maskEdit = ""; widocznosc=3;varName="kon"; fieldName="kontr.nip";parName="nip";maxLength=100;numLength=10; dotLength=0; foreColor = "0;0;0"; backColor1 = "230;232;222"; backColor2 = "237;235;224"; gradientStyle = 0;
            // lessThen and greaterThen go to every WARS call below. oper goes only to the first
            // five, and the later calls pass a literal "=" in its place.
            oper = ""; equal = ""; lessThen = ""; greaterThen = "";
            // In PostgreSQL, DISTINCT ON (v) keeps one row per v, so the outer ORDER BY v must
            // lead with v. rpad both pads and cuts a code to 15 characters. For equipment units,
            // the group code is joined to the registration number, or to analityka when that is
            // null.
            const string sel_1 =
            	"	select distinct on (v) v,k from("+
	          	"			select rpad(coalesce(kods,''),15) as v, kods||' - '||opis as k from zallelor_slgrsprz union all"+
	          	"			select rpad(coalesce(kods,''),15)  as v,kods||'-'||opis as k from zallelor_slsprz union all"+
	          	"			select rpad(coalesce(kods,'')||coalesce(p4.nr_rejestracyjny,p4.analityka),15) as v,"+
	          	"			coalesce(p3.kods,'')||coalesce(p4.nr_rejestracyjny,p4.analityka) as k from zallelor_slurz p4"+
	          	"			left join zallelor_slsprz p3 on p3.id=p4.id_zallelor_slsprz order by v) f order by v";
            // sel_rodzk is not a local, so the instance keeps this text. UNION drops duplicate
            // rows but sets no order for the three fixed rows.
            sel_rodzk =
            	"	select '1' as v, 'paliwo' as k union"+
	          	"			select '2' as v, 'amortzacja' as k union"+
	          	"			select '3' as v, 'pozostałe' as k ";
            // Both v and k are the entry description. Because of the left join, a 'KZB' header
            // with no positions still gives one row, with a null description.
            const string sel_kzb =
            	"	select p.opis as v, p.opis as k from firma_slownik s"+
          		"			left join firma_slownik_poz p on"+
          		"			p.id_firma_slownik=s.id where s.kods='KZB'";
            // Each row pairs v with k minus one, from 0/1 to 11/12, sorted by k. For example, the
            // row shown as k 3 carries v 2.
            const string sel_1_ =
	          	"			select 0 as v, 1 as k union"+
		        "          select 1 as v, 2 as k union"+
		        "			     select 2 as v, 3 as k union"+
              	"			select 3 as v, 4 as k union"+
             	"			select 4 as v, 5 as k union"+
              	"			select 5 as v, 6 as k union"+
              	"			select 6 as v, 7 as k union"+
              	"			select 7 as v, 8 as k union"+
              	"			select 8 as v, 9 as k union"+
              	"			select 9 as v, 10 as k union"+
              	"			select 10 as v, 11 as k union"+
              	"			select 11 as v, 12 as k"+
	          	"			order by k ";

         	// The equipment index gets a pick list and then a text field. The text field names
         	// "sub1" in the argument the combo leaves empty.
         	WARS(this,"ComboBox",maxLength,numLength,dotLength,sel_1,dropDownStyle,maskEdit,"sub1","","",1,"Indeks sprzętu",foreColor,backColor1,backColor2,gradientStyle,oper,"",lessThen,greaterThen);
         	WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"sub1_w","sub1","",1,"Indeks sprzętu tekst",foreColor,backColor1,backColor2,gradientStyle,oper,"",lessThen,greaterThen);
         	// Cost type uses the same combo-plus-text pairing as the equipment index, with
         	// "wersja" given in both calls.
         	WARS(this,"ComboBox",maxLength,numLength,dotLength,sel_rodzk,dropDownStyle,maskEdit,"wersja","wersja","",1,"Rodzaj kosztów",foreColor,backColor1,backColor2,gradientStyle,oper,"",lessThen,greaterThen);
         	WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"wersja_w","wersja","",1,"Rodzaj kosztów tekst",foreColor,backColor1,backColor2,gradientStyle,oper,"",lessThen,greaterThen);
            // The second name is kzb_opis, and the list values are descriptions, not codes.
            WARS(this, "ComboBox", maxLength, numLength, dotLength, sel_kzb, dropDownStyle, maskEdit, "kzb", "kzb_opis", "", 1, "KZB", foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);
            // The analytic length input starts with operator "=" and value 34, one of the lengths
            // named in its label.
            WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "il_anal", "", "", 1, "Ilość znaków analityki 1,2,4,34", foreColor, backColor1, backColor2, gradientStyle, "=", "34", lessThen, greaterThen);
            // The five checkboxes from here to "kontrola" pass "0", while druk1 to druk6 pass "1".
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_sum", "", "", 1, "Drukować tylko sumy?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_anal", "", "", 1, "Drukować analitycznie ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            // The month count uses sel_1_ with value "1", which matches the v of the first row or
            // the k of the second.
            WARS(this, "ComboBox", maxLength, numLength, dotLength, sel_1_, dropDownStyle, maskEdit, "il_mc", "", "", 1, "Ilość miesięcy sumowanych do limitu.", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kzb_strona", "", "", 1, "Drukować KZB na odzielnej stronie ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kontrola", "", "", 1, "Drukować kontrolę kodów?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk1", "", "", 1, "Drukować kolumnę Mc ilość?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk2", "", "", 1, "Drukować kolumnę Narastająco ilość?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk3", "", "", 1, "Drukować kolumnę Limit kwota?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk4", "", "", 1, "Drukować kolumnę Limit ilość?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk5", "", "", 1, "Drukować kolumnę Przekr. kwota?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk6", "", "", 1, "Drukować kolumnę Przekr. ilość?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);

			// These two calls run only after every WARS entry above has been added.
			ComboRokMc(true);
			ComboRokMc2(true);
		}
	}
}

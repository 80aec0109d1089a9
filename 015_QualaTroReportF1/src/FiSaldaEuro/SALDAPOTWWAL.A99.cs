/*
 * Sets up the parameter form for a balance-confirmation report. A99 first resets the shared layout
 * and default fields, then registers each input with WARS, in order. Each input is a combo box,
 * text box, check box or currency field, and the combo-box choices come from SQL selects. The
 * visibility of each input and its starting value are passed as arguments. Finally it resets the
 * interest-related flags and hands control to RunAlgor.
 */
using System.Windows.Forms;
using QualaTro.Report.F1;
using QualaTro.Algor;
using System.Drawing.Imaging;

namespace QualaTro.Report.F1.FiSaldaEuro {
	public partial class SALDAPOTWWAL:ReportBase {

		/// <summary>
		/// Order matters here. The shared fields are passed by value as arguments to WARS, so each
		/// one must be assigned before the first call that reads it.
		/// </summary>
		public void A99() {

			// Stores today's date as a yyyy-MM-dd string in the shared field d.
			d=DataNowS("yyyy-MM-dd");
			choiceList="";
			dropDownStyle=0;
			maskEdit="";
			widocznosc=3;
			varName="kon"; fieldName="aa.konto"; parName="kkk";
			maxLength=100;
			numLength=10;
			dotLength=0;
			foreColor="0;0;0"; backColor1="230;232;222"; backColor2="237;235;224"; gradientStyle=0;
			// Leaving equal empty means that calls passing equal get no starting value. Calls that
			// pass a literal in that position, such as "1", "0" or 1, set their own default
			// instead.
			oper="";
			equal="";
			lessThen="";
			greaterThen="";
			// Builds a two-row constant list for the report type: value 'a' for the confirmation
			// note and 'b' for the summary list.
			sel_rodz_rap="select 'a' as v, 'Nota potwierdzenia sald' as k union select 'b' as v, 'Zestawienie potwierdzeń sald' as k";
			WARS("ComboBox",maxLength,numLength,dotLength,sel_rodz_rap,1,maskEdit,"rodz_rap","","",1,"Rodzaj raportu",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// Offers two numbering patterns built from rokKal and mcKal. With year Y and month M,
			// the choices are "#/Y" and "#/M/Y".
			sel_rodz_nr="select '#/"+ToString(rokKal)+"' as v, '#/"+ToString(rokKal)+"' as k "+
" union select '#/"+ToString(mcKal)+"/"+ToString(rokKal)+"' as v, '#/"+ToString(mcKal)+"/"+ToString(rokKal)+"' as k ";
			// The default passed in place of equal is the year-only pattern "#/" + rokKal.
			WARS("ComboBox",maxLength,numLength,dotLength,sel_rodz_nr,1,maskEdit,"rodz_nr","","",1,"Rodzaj numeracji noty",foreColor,backColor1,backColor2,gradientStyle,oper,"#/"+ToString(rokKal),lessThen,greaterThen);
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"tytul","","",widocznosc,"Tytuł noty",foreColor,backColor1,backColor2,gradientStyle,oper,"Potwierdzenie sald",lessThen,greaterThen);
			WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr","","",1,"Numer początkowy  noty",foreColor,backColor1,backColor2,gradientStyle,oper,1,lessThen,greaterThen);
			// The two inputs for saving to the summons database are registered only when idfirm is
			// not "WPK". For that company the form has no zapis or rokmc_zapis fields.
			if(idfirm!="WPK") {
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"zapis","","",widocznosc,"Zrobić zapis do bazy  wezwań (T/N)?",foreColor,backColor1,backColor2,gradientStyle,oper,"0",lessThen,greaterThen);
			 WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"rokmc_zapis","","",widocznosc,"Zapis do bazy do  ROK | MC",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			}
			sel_banki="select id as v, kods as k,opis as o from sl_bank where id_ks_waluta is null order by k";
			WARS("ComboBox",maxLength,numLength,dotLength,sel_banki,1,maskEdit,"id_sl_bank","","",widocznosc,"Rachunek bankowy złotowy",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// Each print check box passes an empty operator and its own literal default: "1"
			// starts checked, "0" starts unchecked.
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_bank_zl","","",1,"Drukować bank złotowy ?",foreColor,backColor1,backColor2,gradientStyle,"","1",lessThen,greaterThen);
			sel_bankiw="select id as v, kods as k,opis as o from sl_bank where id_ks_waluta is not null order by k";
			WARS("ComboBox",maxLength,numLength,dotLength,sel_bankiw,1,maskEdit,"id_sl_bankw","","",widocznosc,"Rachunek bankowy walutowy",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_bank_wal","","",1,"Drukować bank walutowy ?",foreColor,backColor1,backColor2,gradientStyle,"","1",lessThen,greaterThen);
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_zl","","",1,"Drukować kolumny salda w złotych ?",foreColor,backColor1,backColor2,gradientStyle,"","0",lessThen,greaterThen);
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_wal","","",1,"Drukować kolumny salda w walucie ?",foreColor,backColor1,backColor2,gradientStyle,"","1",lessThen,greaterThen);
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_kurs","","",1,"Drukować kolumny z kursem waluty ?",foreColor,backColor1,backColor2,gradientStyle,"","1",lessThen,greaterThen);
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_ods","","",1,"Drukować kolumny z odsetkami ?",foreColor,backColor1,backColor2,gradientStyle,"","0",lessThen,greaterThen);
			WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"kopia","","",1,"Ilość kopii",foreColor,backColor1,backColor2,gradientStyle,oper,1,lessThen,greaterThen);
			// The user list keys each entry by osoba. Its label joins osoba and real_name with the
			// PostgreSQL || operator, and entries are sorted by real_name.
			WARS("ComboBox",maxLength,numLength,dotLength,"select osoba as v, osoba||' '||real_name as k from iksys.users order by real_name",1,null,"osoba","","",widocznosc,"Osoba wystawiająca ",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"wersja","","",widocznosc,"Wersja napisów",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// The ::text casts give both union branches the same column type in PostgreSQL.
			sel_koperty="select 'DLL'::text as v, 'DLL 110 x 220 okienko L 35 x 90'::text as k union select 'DLP'::text as v, 'DLP 110 x 220 okienko P 35 x 90'::text as k";
			WARS("ComboBox",maxLength,numLength,dotLength,sel_koperty,1,maskEdit,"koperty","","",widocznosc,"Format koperty z okienkiem",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"odbiorca","","",1,"Drukować nazwy odbiorców ?",foreColor,backColor1,backColor2,gradientStyle,"","0",lessThen,greaterThen);
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"dni_zwl","","",1,"Drukować dni zwłoki ?",foreColor,backColor1,backColor2,gradientStyle,"","0",lessThen,greaterThen);
			// The two balance fields use the visibility argument 0, unlike the 1 or widocznosc
			// passed elsewhere.
			WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"skonta","","",0,"Saldo konta",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"skompen","","",0,"Saldo N i Z kontrahenta",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// Clears the interest flags and strings, so no value from an earlier run carries into
			// the selection step.
			odset=false;
			odsetw=false;
			sodsetw="";
			sodsetw1="";
			sodsetw2="";
			odset_zw=false;

			// Hands off to the ROZSELECT algorithm with the argument 81, after every input has
			// been registered.
			RunAlgor("ROZSELECT",81);
		}

	}
}

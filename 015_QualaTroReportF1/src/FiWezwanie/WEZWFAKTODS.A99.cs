/*
 * Builds the parameter form for a payment-demand report and then hands control to a named
 * algorithm. A99 first sets shared widget defaults, then registers each input in order with WARS:
 * report kind, note title, starting note number, bank account, save options, copies, issuer,
 * envelope format, sort order and two balance fields. The starting number comes from a database
 * query that runs before that field is registered. The interest flags are reset last, and then
 * RunAlgor("ROZSELECT", 81) runs.
 */
using System.Windows.Forms;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanie
{
    public partial class WEZWFAKTODS : ReportBase
    {
        //------------------------------------------ 
        public void A99()
        {
	       // Stores today's date as text in year-month-day form, for example four-digit year,
	       // two-digit month and two-digit day joined by hyphens.
	       d = DataNowS("yyyy-MM-dd");
	       // These variables are defaults shared by almost every WARS call below, so changing one
	       // here changes every field that passes it.
	       choiceList = "";
	       dropDownStyle = 0;
	       maskEdit = "";
	       widocznosc = 3;
	       varName = "kon";
	       fieldName = "aa.konto";
	       parName = "kkk";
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
	       // Builds the report-kind choices as a three-row union; each row pairs a code 'a', 'b'
	       // or 'c' in column v with a label in column k.
	       sel_rodz_rap = "select 'a' as v, 'Nota wezwania' as k union select 'b' as v, 'Zestawienie wezwań' as k union select 'c' as v, 'Zestawienie wysyłki wezwań do zapłaty' as k";
	
	       WARS("ComboBox",maxLength, numLength, dotLength, sel_rodz_rap,1,maskEdit,"rodz_rap", "", "",1,"Rodzaj raportu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
	       WARS("TextBox",maxLength, numLength, dotLength, choiceList,dropDownStyle,null,"tytul", "", "",widocznosc,"Tytuł noty", foreColor, backColor1, backColor2, gradientStyle, oper, "Wezwanie do zapłaty faktur", lessThen, greaterThen);
	       // Asks the database function for a note number, reads the first column of row 0 and
	       // adds one. For example, if it returns 41, the form proposes 42 as the starting note
	       // number.
	       SqlSetCommand(" select modulf1.fi_wezwanie_nr_zgadnij_sel()",0);
	       SqlOpenQuery(0);
	       NR_NOT = (object[]) ReadSelect(0);
	       nr_start = (NR_NOT[0]+1);
	       // Passes nr_start in the position where most other calls pass equal.
	       WARS("Currency",maxLength, numLength, dotLength, choiceList,dropDownStyle,maskEdit,"nr", "", "",1,"Numer początkowy  noty", foreColor, backColor1, backColor2, gradientStyle, oper, nr_start, lessThen, greaterThen);
	       sel_banki = "select id as v, kods as k,opis as o from sl_bank where coalesce(bank_vat,false)=false order by k";
	       // Only firm ZGK gets B02 passed with the bank field. Every other firm passes an empty
	       // string there.
	       if(idfirm == "ZGK") { id_bank = "B02"; }
	       else { id_bank = ""; }
	       // The bank query drops banks whose bank_vat flag is true; coalesce treats a null flag
	       // as false, so those rows stay in the list.
	       WARS("ComboBox",maxLength, numLength, dotLength, sel_banki,1,maskEdit,"id_sl_bank", "", "",widocznosc,"Rachunek bankowy", foreColor, "190;180;160", "190;180;160", gradientStyle, oper, id_bank, lessThen, greaterThen);
	       WARS("CheckBox",maxLength, numLength, dotLength, choiceList,dropDownStyle,null,"zapis", "", "",widocznosc,"Zrobić zapis do bazy  wezwań (T/N)?", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);
	       WARS("TextBox",maxLength, numLength, dotLength, choiceList,dropDownStyle,null,"rokmc_zapis", "", "",widocznosc,"Zapis do bazy do  ROK | MC ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
	       WARS("CheckBox",maxLength, numLength, dotLength, choiceList,dropDownStyle,maskEdit,"druk_ods", "", "",1,"Drukować kolumny z odsetkami ?", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);
	       WARS("Currency",maxLength, numLength, dotLength, choiceList,dropDownStyle,maskEdit,"kopia", "", "",1,"Ilość kopii", foreColor, backColor1, backColor2, gradientStyle, oper, 1, lessThen, greaterThen);
	       // Lists users for the issuer choice, labelled as login followed by real name and
	       // ordered by real name.
	       WARS("ComboBox",maxLength, numLength, dotLength, "select osoba as v, osoba||' '||real_name as k from iksys.users order by real_name",1,null,"osoba", "", "",widocznosc,"Osoba wystawiająca ", foreColor, "255;119;81", backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
	       WARS("TextBox",maxLength, numLength, dotLength, choiceList,dropDownStyle,null,"wersja", "", "",widocznosc,"Wersja napisów", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
	       sel_koperty = "select 'DLL'::text as v, 'DLL 110 x 220 okienko L 35 x 90'::text as k union select 'DLP'::text as v, 'DLP 110 x 220 okienko P 35 x 90'::text as k";
	       WARS("ComboBox",maxLength, numLength, dotLength, sel_koperty,1,maskEdit,"koperty", "", "",widocznosc, "Format koperty z okienkiem", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
	       sel_sort = "select '1'::text as v, 'nazwa'::text as k union select '2'::text as v, 'nr kontrahenta'::text as k";
	       WARS("ComboBox",maxLength, numLength, dotLength, sel_sort,1,maskEdit,"sort_com", "", "",widocznosc,"Sort wydruku", foreColor, backColor1, backColor2, gradientStyle, "=", "nazwa", lessThen, greaterThen);
	       WARS("CheckBox",maxLength, numLength, dotLength, choiceList,dropDownStyle,maskEdit,"odbiorca", "", "",1,"Drukować nazwy odbiorców ?", foreColor, backColor1, backColor2, gradientStyle, "", "0", lessThen, greaterThen);
	       // These two balance fields pass 0 in the position where the other fields pass 1 or
	       // widocznosc (3).
	       WARS("Currency",maxLength, numLength, dotLength, choiceList,dropDownStyle,maskEdit,"skonta", "", "",0,"Saldo konta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
	       WARS("Currency",maxLength, numLength, dotLength, choiceList,dropDownStyle,maskEdit,"skompen", "", "",0,"Saldo N i Z kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
	       // Clears the interest flags and their text parts, so ROZSELECT starts from false and
	       // empty values on every call of A99.
	       odset = false;
	       odsetw = false;
	       sodsetw = "";
	       sodsetw1 = "";
	       sodsetw2 = "";
	       odset_zw = false;
	       RunAlgor("ROZSELECT", 81);
        }
        //------------------------------------------ 
    }
}

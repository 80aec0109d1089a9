/*
 * Defines the filter parameters of a report. A99 first sets shared fields for colours, lengths,
 * visibility and the SQL queries that fill the combo boxes, then makes one WARS call per
 * parameter, each giving a control type, names, a column expression and a Polish caption. Each
 * WARS call reads the fields as they stand at that moment, so the assignments must come before the
 * calls. Every call here passes the same colours, lengths and visibility value. The method ends
 * with ComboRokMc and ComboRokMc2.
 */
namespace QualaTro.Report.M1.SprzetTransport2 {
using System.Windows.Forms; 
using QualaTro.Algor;

   public partial class SITOPERATOR2 : ReportBase {

      /// <summary>
      /// Declared with new, so it hides the inherited member of the same name, and a call made
      /// through a ReportBase reference does not reach this version.
      /// </summary>
      new public void A99 () { 

         choiceList     = "";
         dropDownStyle  = 0;
         maskEdit       = "";
         widocznosc     = 0x03;

         varName  = "rej"; fieldName = "rej.rejestr"; parName  = "naz";
         maxLength=100;  numLength=10; dotLength=0;

         foreColor      = "0;0;0";
         backColor1     = "230;232;222";
         backColor2     = "237;235;224";
         gradientStyle  = 0;

         // Empty comparison strings, passed unchanged to every WARS call below.
         oper           = "";  equal          = "";  lessThen       = "";  greaterThen    = "";

         // Each query returns v as the value, k as the key and, where present, o as the
         // description.
         sel_sit  = "select id as v, nr_boczny as k,opis as o from zallelor_slurz       order by k";
         // The first branch lists people with nr_prac under a 'Prac.' label. The second lists only
         // those with nr_zlec and no nr_prac under a 'Zlec.' label, so a person with both numbers
         // appears once, as 'Prac.'. The whole union is sorted by the label o.
         sel_prac = "select id as v, nr_prac as k, 'Prac.'||nazwisko||' '||imie as o from ka_perso  where nr_prac is not null union select id as v, nr_zlec as k, 'Zlec.'||nazwisko||' '||imie as o from ka_perso  where nr_zlec is not null and nr_prac is null  order by o" ;;
         sel_grupa= "select id as v, grupa     as k from zallelor_karty_grupy order by k";
         // The left join keeps the dictionary header: if 'PKPDZIAL' exists but has no positions,
         // one row with null v and k is returned.
         sel_dzial = "select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPDZIAL' order by p.kods";
         // Same query as sel_dzial but over the 'PKPGRUPA' dictionary, so the same single null row
         // appears when that dictionary is empty.
         sel_urz = "select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPGRUPA' order by p.kods";

         // TextBoxes pass null where ComboBoxes pass maskEdit and use choiceList, which is empty,
         // in place of a query.
         WARS("TextBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"kd.zlepr_perso", "kd.zlepr_perso","",widocznosc,"Pracownik/Zleceniobiorca",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
         WARS("ComboBox",maxLength,numLength,dotLength,sel_prac,dropDownStyle,maskEdit,"id_ka_perso", "id_ka_perso","id_ka_perso",widocznosc,"Nr operatora (pracownik/zleceniobiorcy)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
         WARS("TextBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"nazw0", "pr.nazwisko","",widocznosc,"Nazwisko operatora - Pracownik",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
         WARS("TextBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"imie0", "pr.imie","",widocznosc,"Imię operatora - Pracownik",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
         WARS("TextBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"skrot", "k.skrot","",widocznosc,"Skrót kontrahenta operatora - Firma",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
         WARS("TextBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"nazw1", "kok.nazwisko","",widocznosc,"Nazwisko operatora - Firma",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
         WARS("TextBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"imie1", "kok.imie","",widocznosc,"Imię operatora - Firma",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
         WARS("TextBox", maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"rodz_paliwa","rodz_paliwa", "rodz_paliwa",widocznosc,"Rodzaj paliwa",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
         WARS("ComboBox",maxLength,numLength,dotLength,sel_sit,dropDownStyle,maskEdit,"id_zallelor_slurz","id_zallelor_slurz","id_zallelor_slurz",widocznosc,"SiT",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
         // Dział and Grupa urządzeń pass "C" in the mask position instead of maskEdit.
         WARS("ComboBox",maxLength,numLength,dotLength,sel_dzial,dropDownStyle,"C","grupa_dzial", "su.grupa_dzial","id_zallelor_karty_grupy",widocznosc,"Dział",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
         WARS("ComboBox",maxLength,numLength,dotLength,sel_urz,dropDownStyle,"C","grupa_urz", "su.grupa_urz","id_zallelor_karty_grupy",widocznosc,"Grupa urządzeń",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
         WARS("ComboBox",maxLength,numLength,dotLength,sel_grupa,dropDownStyle,maskEdit,"id_zallelor_karty_grupy","id_zallelor_karty_grupy","id_zallelor_karty_grupy",widocznosc,"Rejestr",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
         // The CheckBox passes empty strings for both column arguments, so it names no column
         // expression.
         WARS("CheckBox",maxLength,numLength,dotLength, choiceList,dropDownStyle,maskEdit,"syntet", "","",widocznosc,"Raport syntetyczny (tylko sumy)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
         // Runs after every WARS call; ComboRokMc2 also receives 1.
         ComboRokMc(true);
         ComboRokMc2(true,1);
      }
   }
}

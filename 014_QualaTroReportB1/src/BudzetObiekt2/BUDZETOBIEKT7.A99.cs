/*
 * Builds a report's list of input entries. A99 first sets shared length, display and colour values
 * in inherited fields, then calls WARS once per input with those values plus that entry's field
 * names and label. Seven text boxes come first, then four check boxes. Next comes a combo box that
 * takes an SQL query on sl_obiekt filtered by :rok, and ComboRok(true) is called last. The shared
 * fields must be set before the WARS calls, because each call reads their values as arguments at
 * that moment.
 */
namespace QualaTro.Report.B1.BudzetObiekt2
{
    using QualaTro.Algor;
    
    public partial class BUDZETOBIEKT7 : QualaTro.Algor.ReportBase
    {
        public void A99()
        {
            // These fields serve as defaults for every WARS call below, so changing one here
            // changes each entry that does not pass its own literal in that argument slot.
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            this.widocznosc = 3;
            this.varName = "sli";
            this.fieldName = "indek";
            this.parName = "kkk";
            this.maxLength = 14;
            this.numLength = 10;
            this.dotLength = 0;
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "ob.lporz", "ob.lporz", "", this.widocznosc, "Poz. planu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // The three sub fields pass "C" in the mask slot, while the other text boxes pass the
            // empty maskEdit.
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, "C", "ob.sub1", "ob.sub1", "", this.widocznosc, "Zlecenia", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, "C", "ob.sub2", "ob.sub2", "", this.widocznosc, "Remont", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, "C", "ob.sub3", "ob.sub3", "", this.widocznosc, "Dział", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "ob.nazwa", "ob.nazwa", "", this.widocznosc, "Nazwa obiektu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "ob.lokalizacja", "ob.lokalizacja", "", this.widocznosc, "Lokalizacja", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "ob.zakres_robot", "ob.zakres_robot", "", this.widocznosc, "Zakres robót", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // Check boxes pass 1 in the slot where text boxes pass widocznosc (3). This one still
            // names the column ob.anul in both name slots, as the text boxes do.
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "ob.anul", "ob.anul", "", 1, "Drukować tylko anulowane", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // These three check boxes leave the second name slot empty and pass "=" with a compare
            // value instead of the empty oper and equal defaults. The value is "1" for new_str and
            // druk_wyk and "0" for druk_zer.
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "new_str", "", "", 1, "Drukować Poz. planu na nowej str.", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "1", this.lessThen, this.greaterThen);
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "druk_wyk", "", "", 1, "Drukować wykonanie ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "1", this.lessThen, this.greaterThen);
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "druk_zer", "", "", 1, "Drukować pozycje z zerowym planem i wykonaniem?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "0", this.lessThen, this.greaterThen);
            this.sel_o = "select id as v, 'Wersja '||wersja||'  Obiekt nr '||pozycja||'   '||coalesce(nazwa,'') as k from sl_obiekt  where rok=:rok  order by wersja,lpad(pozycja::text,5,'0')";
            // Each row yields id as v and a label k such as "12 Wer.3 name". coalesce keeps a null
            // nazwa from making the whole PostgreSQL || concatenation null. Rows are sorted by
            // wersja, then by pozycja cast to text and left-padded to five characters, so 2
            // becomes "00002" and sorts before 10 as "00010".
            this.sel_o = "select id as v, pozycja||' '||'Wer.'||wersja||' '||coalesce(nazwa,'') as k from sl_obiekt  where rok=:rok order by wersja,lpad(pozycja::text,5,'0')";
            // The combo box passes sel_o in the slot where every other entry passes the empty
            // choiceList. It puts ob.id in all three name slots, including the third, which all
            // earlier entries leave empty.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_o, this.dropDownStyle, this.maskEdit, "ob.id", "ob.id", "ob.id", this.widocznosc, "Obiekt", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.ComboRok(true);
        }
    }
}

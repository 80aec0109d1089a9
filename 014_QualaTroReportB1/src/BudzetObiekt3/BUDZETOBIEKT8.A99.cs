/*
 * Sets up the input controls of an object-cost report. It first assigns shared layout fields, then
 * calls WARS once per control with those fields plus that control's kind, target field, label and,
 * for combo boxes, an SQL list query. Every WARS call takes maxLength, numLength, dotLength and
 * the colour and gradient fields as arguments, so those fields must be assigned before the calls.
 * For firm "PEC" the budget version is fixed to "1", and order, repair and department filters plus
 * print-selection check boxes are offered. Other firms get an editable version box and only the
 * object and display options. ComboRokMc(true) runs last, after either branch.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt3
{
    public partial class BUDZETOBIEKT8 : ReportBase //Koszty obiektu w ujęciu monetarnym. wydruk koszty.
    {
        public void A99()
        {
            // These defaults go to all the WARS calls below. widocznosc 3 applies to the object
            // combo and check boxes, while the text boxes and the department combo pass 1 in that
            // position instead.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 14;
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


            if (idfirm == "PEC")

            {

                // The version is set in code here rather than typed in, so this branch defines no
                // version control.
                wersja = "1";

                // The list label joins position, "Wer." and version, and a missing name becomes an
                // empty string. lpad pads the position to five characters so text ordering follows
                // numeric order: 7 becomes 00007 and sorts before 00012. Rows are limited to the
                // bound :rok.
                sel_o = "select id as v, pozycja||' '||'Wer.'||wersja||' '||coalesce(nazwa,'') as k from sl_obiekt  where rok=:rok order by wersja,lpad(pozycja::text,5,'0')";

                // The selected object id is tied to column y.id_sl_obiekt.
                WARS(this, "ComboBox", maxLength, numLength, dotLength, sel_o, dropDownStyle, maskEdit, "y.id_sl_obiekt", "y.id_sl_obiekt", "y.id_sl_obiekt", widocznosc, "Obiekt", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

                // Check boxes name only a variable (mc_nar, showPlan and so on), with empty column
                // arguments and null in the mask position.
                WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "mc_nar", "", "", widocznosc, "Pokazać wyniki miesięczne ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

                WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "showPlan", "", "", widocznosc, "Pokazać Plan ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "showMeld", "", "", widocznosc, "Pokazać Meldunki ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "showWyko", "", "", widocznosc, "Pokazać Wykonanie ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                // The order and repair filters target columns s.sub1 and s.sub2.
                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "s.sub1", "s.sub1", "s.sub1", 1, "Zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "s.sub2", "s.sub2", "s.sub2", 1, "Remont", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                // The department list returns subanalytic codes with their descriptions for
                // analytic 'NRZA', matched on the bound :rok and :ksiegi as one tuple, ordered by
                // code.
                s4 = "SELECT ss.kods as v, ss.kods||'   '||coalesce(ss.opis,'') as k from sl_anal sa left join sl_subanal ss on sa.id=ss.id_sl_anal where (sa.rok,sa.ksiegi,sa.analityka)=(:rok,:ksiegi,'NRZA') order by ss.kods ";
                // Unlike the other combo boxes, this call passes "C" in the mask position.
                WARS(this, "ComboBox", maxLength, numLength, dotLength, s4, dropDownStyle, "C", "s.sub3", "s.sub3", "s.sub3", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                // These four print-selection check boxes exist only in the PEC branch.
                WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "drukPlan", "", "", widocznosc, "Drukować obiekty dla których jest Plan ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "drukMeld", "", "", widocznosc, "Drukować obiekty dla których są   Meldunki ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "drukWyko", "", "", widocznosc, "Drukować obiekty dla których jest Wykonanie ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "drukwmc", "", "", widocznosc, "Drukować obiekty dla których w/w wartości są miesięczne ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            }
            else
            {
                // The version is read into variable wersja and given no column names, unlike the
                // filter controls, which name y. or s. columns.
                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wersja", "", "", 1, "Wersja budżetu ", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);//nieoperacyjny
                // This is the same object query as in the PEC branch. It is assigned here because
                // sel_o is set only inside the branch that runs.
                sel_o = "select id as v, pozycja||' '||'Wer.'||wersja||' '||coalesce(nazwa,'') as k from sl_obiekt  where rok=:rok order by wersja,lpad(pozycja::text,5,'0')";


                WARS(this, "ComboBox", maxLength, numLength, dotLength, sel_o, dropDownStyle, maskEdit, "y.id_sl_obiekt", "y.id_sl_obiekt", "y.id_sl_obiekt", widocznosc, "Obiekt", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

                WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "mc_nar", "", "", widocznosc, "Pokazać wyniki miesięczne ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

                WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "showPlan", "", "", widocznosc, "Pokazać Plan ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "showMeld", "", "", widocznosc, "Pokazać Meldunki ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "showWyko", "", "", widocznosc, "Pokazać Wykonanie ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }


            // This runs once, after the controls of either branch have been defined.
            ComboRokMc(true);
        }
    }
}

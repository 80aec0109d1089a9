/*
 * Builds the parameter form for an object budget report by registering its input controls one
 * after another through WARS, then calls ComboRokMc(true) last. The shared fields set first
 * (lengths, colours, gradient, empty comparison operators) go to every WARS call as defaults, and
 * single calls swap in their own values for visibility, mask, operator or allowed values. The firm
 * code idfirm decides which controls appear: PEC gets no version combo but gets an order,
 * renovation and department picker, while ZGK gets department, order and sub-order text boxes.
 */
using System.Linq;

namespace QualaTro.Report.B1.BudzetObiekt1
{
    public partial class BUDZETOBIEKT4 : Algor.ReportBase
    {
        public void A99 ()
        {
            // These fields are set before any WARS call because every call below reads them as
            // default arguments, so changing one here changes every control that does not override
            // it.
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
            // wersja starts at 1, and for PEC the version combo below is not registered, so
            // nothing in this method changes it.
            wersja = 1;

            // Only firms other than PEC get the budget version choice, with the fixed options 1,
            // 2, 3 and 5.
            if (idfirm != "PEC")
            {
                sel_w = @"
                  select 1 as v, '1 wersja dla konta 501 ' as k
            union select 2 as v, '2 wersja dla konta 502 ' as k
            union select 3 as v, '3 wersja dla konta 503 ' as k
            union select 5 as v, '5 wersja dla konta 505 ' as k
            order by v
                    ";
                WARS(this, "ComboBox", maxLength, numLength, dotLength, sel_w, dropDownStyle, maskEdit, "wersja", "", "", widocznosc, "Wersja budżetu ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }

            s2 = @" select 'AP'::text as v, 'R,M,P Plan '::text as k union  select 'BM'::text as v, 'R,M,P Meldunki z wykonania rzeczowego'::text as k union select 'CW'::text as v, 'R,M,P Wykonanie finansowe z księgowości'::text as k  order by v ";
            // The month/stage control is passed choiceList, which is empty here, together with a
            // visibility of 1 instead of widocznosc.
            WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "etap", "", "", 1, "Miesiąc ( etap ) ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Each branch binds so.sub1 to so.sub3 to its own labels, and a firm that is neither
            // PEC nor ZGK gets none of these three filters.
            if (idfirm == "PEC")
            {
                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "so.sub1", "so.sub1", "so.sub1", 1, "Zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "so.sub2", "so.sub2", "so.sub2", 1, "Remont", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

                // The department list comes from the sub-analytics of analytics 'NRZA' for the
                // chosen :rok and :ksiegi, and each entry shows its code followed by its
                // description, or by nothing when the description is null.
                s1 = @"SELECT ss.kods as v, ss.kods||'   '||coalesce(ss.opis,'') as k from sl_anal sa left join sl_subanal ss on sa.id=ss.id_sl_anal where (sa.rok,sa.ksiegi,sa.analityka)=(:rok,:ksiegi,'NRZA') order by ss.kods ";
                // This is the only call that passes the mask "C" instead of maskEdit.
                WARS(this, "ComboBox", maxLength, numLength, dotLength, s1, dropDownStyle, "C", "so.sub3", "so.sub3", "so.sub3", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }

            else if (idfirm == "ZGK")
            {
                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "so.sub1", "so.sub1", "so.sub1", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "so.sub2", "so.sub2", "so.sub2", 1, "Zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "so.sub3", "so.sub3", "so.sub3", 1, "Podzlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }

            // The three checkboxes pass null as the mask where the text controls pass maskEdit.
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "showPlan", "", "", widocznosc, "Pokazać analitycznie Plan ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "showMeld", "", "", widocznosc, "Pokazać analitycznie Meldunki ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "showWyko", "", "", widocznosc, "Pokazać analitycznie Wykonanie ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Objects sort by version and then by position padded to five digits with zeros, so
            // position 12 becomes "00012" and comes after 3 ("00003"), which a plain text sort
            // would put first.
            sel_o = @"select id as v, 'Wersja '||wersja||'  Obiekt nr '||pozycja||'   '||coalesce(nazwa,'') as k from sl_obiekt  where rok=:rok  order by wersja,lpad(pozycja::text,5,'0')";
            WARS(this, "ComboBox", maxLength, numLength, dotLength, sel_o, dropDownStyle, maskEdit, "so.id", "so.id", "so.id", widocznosc, "Obiekt", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The source field passes "=" as the operator and a pipe-separated list of single
            // letters as the allowed values, and the final entry is one blank space.
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zrodl", "", "", 1, "Źródło E(sprzedaż) R M S P K O", foreColor, backColor1, backColor2, gradientStyle, "=", "E|R|M|S|P|K|O| ", lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "etapRok", "", "", widocznosc, "Pokazać analitykę kosztów i sprzedaży z całego roku ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pb.data", "pb.data", "pb.data", widocznosc, "Data dokumentu  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pb.nazwa", "pb.nazwa", "pb.nazwa", widocznosc, "Nazwa dokumentu ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sli.indek", "sli.indek", "sli.indek", widocznosc, "Indeks", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // ComboRokMc(true) runs after every control has been registered.
            ComboRokMc(true);
        }
    }
}

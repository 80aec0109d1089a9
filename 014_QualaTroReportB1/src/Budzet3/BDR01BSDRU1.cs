/*
 * Builds the filter controls for a budget report by filling shared fields inherited from the
 * report base and passing them, together with per-control literals, to successive WARS calls.
 * Every control first gets a version combo fed from pr_deklaracja and an object combo fed from
 * sl_obiekt. Extra controls for sub1 to sub3 follow only when idfirm is PEC or ZGK. ComboRokMc and
 * the grid name come last.
 */
using System.Linq;

namespace QualaTro.Report.B1.Budzet3
{
    public partial class BDR01BSDRU1 : QualaTro.Algor.ReportBase
    {
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // widocznosc = 3 reaches only the version and object combos; the firm-specific
            // controls pass 1 as a literal instead.
            widocznosc = 3; varName = "kon"; fieldName = "aa.konto";
            parName = "kkk"; maxLength = 100; numLength = 10; dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = ""; equal = ""; lessThen = ""; greaterThen = "";
            // Each query returns a value column v and a display column k, here the version
            // followed by " - " and the title.
            sel_w = "select wersja as v, wersja||' - '||tytul as k from pr_deklaracja order by v";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_w, dropDownStyle, maskEdit, "wersja", "wersja", "wersja",
                widocznosc, "Wersja budżetu ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // :rok limits objects to one year, and lpad pads pozycja to five digits so the text
            // sort keeps numeric order: 7 becomes 00007 and sorts before 00012.
            sel_o = "select id as v, pozycja||' '||'Wer.'||wersja||' '||coalesce(nazwa,'') as k from sl_obiekt  where rok=:rok order by wersja,lpad(pozycja::text,5,'0')";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_o, dropDownStyle, maskEdit, "id", "id", "id", widocznosc, "Obiekt",
                foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Any idfirm other than PEC or ZGK adds no sub fields, and the two firms give sub1 to
            // sub3 different labels.
            if (idfirm == "PEC")
            {
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub1", "sub1", "sub1", 1, "Zlecenie",
                    foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub2", "sub2", "sub2", 1, "Remont",
                    foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                // Lists the NRZA sub-entries for the year and books bound to :rok and :ksiegi.
                s4 = "SELECT ss.kods as v, ss.kods||'   '||coalesce(ss.opis,'') as k from sl_anal sa left join sl_subanal ss on sa.id=ss.id_sl_anal where (sa.rok,sa.ksiegi,sa.analityka)=(:rok,:ksiegi,'NRZA') order by ss.kods ";
                WARS("ComboBox", maxLength, numLength, dotLength, s4, dropDownStyle, "C", "sub3", "sub3", "sub3", 1, "Dział",
                    foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }
            else if (idfirm == "ZGK")
            {
                // Same lookup as the PEC branch, but over the A502 analytic.
                s4 = "SELECT ss.kods as v, ss.kods||'   '||coalesce(ss.opis,'') as k from sl_anal sa left join sl_subanal ss on sa.id=ss.id_sl_anal where (sa.rok,sa.ksiegi,sa.analityka)=(:rok,:ksiegi,'A502') order by ss.kods ";
                WARS("ComboBox", maxLength, numLength, dotLength, s4, dropDownStyle, maskEdit, "sub1", "sub1", "sub1", 1, "Dział",
                    foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub2", "sub2", "sub2", 1, "Zlecenie",
                    foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, "C", "sub3", "sub3", "sub3", 1, "Podzlecenie",
                    foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }

            // Runs in every idfirm case, after all WARS calls.
            ComboRokMc(true);

            grid = "selekcja";
        }
    }
}

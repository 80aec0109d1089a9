/*
 * Defines the parameters for variant 99 of the RNALKONTO report. It first runs the ROZSELECT
 * algorithm with 99, then makes a sequence of WARS calls. Each call names a control kind, a choice
 * source, a field name and a label, and takes its other settings from class fields such as
 * maxLength, oper and the colour fields. Sorting, printing and interest options are always added.
 * A project selector and an order-number box are added only when IdFirm returns one of the listed
 * firm ids.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
    public partial class RNALKONTO : ReportBase
    {
        public void A99()
        {
            // RunAlgor is called before any of the WARS calls below.
            RunAlgor("ROZSELECT", 99);

            // The choice list is a SQL union giving two rows whose v and k are identical, here '1'
            // and '2'; the literal 1 stands where non-combo calls pass dropDownStyle.
            WARS("ComboBox", maxLength, numLength, dotLength,
                "select '1' as v, '1' as k union select '2' as v, '2' as k", 1, maskEdit, "sortg", "", "", 1,
                "Sort główny  1 konto, 2-nazwa kontrahenta ", foreColor, backColor1, backColor2, gradientStyle, oper,
                equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength,
                "select '1' as v, '1' as k union select '2' as v, '2' as k", 1, maskEdit, "sortf", "", "", 1,
                "Sort faktury 1 termin pł. 2- mc obl", foreColor, backColor1, backColor2, gradientStyle, oper, equal,
                lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength,
                "select 'A' as v, 'A' as k union select 'Z' as v, 'Z' as k", 1, maskEdit, "zl_ak", "", "", 1,
                "Drukować :  A akwizytor Z zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal,
                lessThen, greaterThen);
            // Currency fields pass 10 and 2 where other calls pass numLength and dotLength, and 3
            // in the slot the project selector fills with widocznosc.
            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "skonta", "", "", 3, "Saldo konta",
                foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "skompen", "", "", 3,
                "Saldo N i Z kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);
            // Unlike the other calls, this one fixes the operator and comparison value to "=" and
            // "0" instead of using the shared oper and equal fields.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odset", "", "", 1,
                "Drukować kolumny z odsetkami ? (zł)", foreColor, backColor1, backColor2, gradientStyle, "=", "0",
                lessThen, greaterThen);
            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "sodset", "", "", 3,
                "Suma odsetek (zł)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);
            // This checkbox and the zł+$ one pass an empty string in place of equal. Along with
            // sodsetw, they pass 0 in the slot where most fields pass 1 or 3.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odsetw", "", "",
                0, "Drukować kolumny z odsetkami ? ($)", foreColor, backColor1, backColor2, gradientStyle, oper, "",
                lessThen, greaterThen);
            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "sodsetw", "", "", 0,
                "Suma odsetek ($)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odset_zw", "", "",
                0, "Drukować kolumny z odsetkami ? (zł+$)", foreColor, backColor1, backColor2, gradientStyle, oper, "",
                lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength,
                "select 'T' as v, 'T' as k union select 'N' as v, 'N' as k", 1, maskEdit, "union_fz", "", "", 1,
                "Uwzględnić niedekretowane faktury zakupu T/N", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_ods_f", "",
                "", 1, "Uwzględnić odsetki od sald niezapłaconych ? ", foreColor, backColor1, backColor2,
                gradientStyle, oper, "", lessThen, greaterThen);

            // idf stores the firm id in a class field, and Contains checks it against the
            // comma-separated list.
            idf = IdFirm(); 
            if (Contains("WELBELOR,DEM", idf))
            {
                // k joins rok_kal, the register and nr_projekt zero-padded to four digits, then
                // '.' and nr_projekt2; for example, number 7 becomes 0007. With the left join, a
                // project without a register has a null rejestr, so PostgreSQL's || makes its
                // whole k null.
                pro =
                    @"
            	select  p.id  as v,rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2 as k
            	from produkcja.projekt p
            	left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr order by k
                 ";
                // The project id column pr_pr.id fills all three field-name slots, and no mask is
                // given.
                WARS("ComboBox", maxLength, numLength, dotLength, pro, dropDownStyle, "", "pr_pr.id", "pr_pr.id",
                    "pr_pr.id", widocznosc, "Projekt", foreColor, backColor1, backColor2, gradientStyle, oper, equal,
                    lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                    "pr_pr.nr_zlec_obcy", "pr_pr.nr_zlec_obcy", "pr_pr.nr_zlec_obcy", 1, "Numer zamówienia", foreColor,
                    backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }
        }
    }
}

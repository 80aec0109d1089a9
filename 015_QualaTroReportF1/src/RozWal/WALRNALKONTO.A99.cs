/*
 * Sets up the input parameters for a currency account report. It first runs the "ROZSELECT"
 * algorithm with 99, then adds one control per filter with a series of WARS calls. Each call gives
 * a control kind, a choice source, a field name and a label. Combo boxes get their choices from
 * SQL text that returns v/k pairs. Two more filters are added only for certain company ids.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWal
{
    public partial class WALRNALKONTO : ReportBase
    {
        #region A99

        /// <summary>
        /// RunAlgor runs first, so the WARS definitions follow it in call order.
        /// </summary>
        public void A99()
        {
            RunAlgor("ROZSELECT", 99);
            // Lists each currency symbol once, leaving out PLN, and uses the symbol as both value
            // and key.
            WARS("ComboBox", maxLength, numLength, dotLength, "select distinct symbw as v,symbw as k  from ks_waluta where symbw<>'PLN' order by k", 1, maskEdit, "symbw", "", "", 1,
                "Symbol waluty", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The union gives exactly two choices, '1' and '2'; per the label, 1 sorts by account
            // and 2 by name.
            WARS("ComboBox", maxLength, numLength, dotLength, "select '1' as v, '1' as k union select '2' as v, '2' as k", 1, maskEdit, "sortg2", "", "", 1,
                "Sort główny  1 konto,     2-nazwa  ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, "select '1' as v, '1' as k union select '2' as v, '2' as k", 1, maskEdit, "sortf2", "", "", 1,
                "Sort faktury 1 termin pł. 2- mc obl", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, "select 'A' as v, 'A' as k union select 'Z' as v, 'Z' as k", 1, maskEdit, "zl_ak", "", "", 1,
                "Drukować :  A akwizytor Z zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);


            // The amount controls pass 10 and 2 where other calls pass numLength and dotLength.
            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "skonta", "", "", 3,
                "Saldo konta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "skompen", "", "", 3,
                 "Saldo N i Z kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // This checkbox passes "0" where most calls pass equal.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odset", "", "", 0,
                 "Drukować kolumny z odsetkami ?", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);

            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "sodset", "", "", 0,
                "Suma odsetek", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odsetw", "", "", 0,
                 "Drukować kolumny z odsetkami ? ($)", foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);

            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "sodsetw", "", "", 0,
                "Suma odsetek ($)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odset_zw", "", "", 0,
                 "Drukować kolumny z odsetkami ? (zł+$)", foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);

            // Offers only T or N for including undecreed purchase invoices.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'T' as v, 'T' as k union select 'N' as v, 'N' as k", 1, maskEdit, "union_fz", "", "", 1,
                "Uwzględnić niedekretowane faktury zakupu T/N", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The firm id is stored in idf and then checked against the id list below.
            idf = IdFirm();
            // Only companies whose id appears in the list "WELBELOR,DEM" get the project and
            // order-number filters.
            if (Contains("WELBELOR,DEM", idf))
            {
                // Each label is year, register and project number, with the number zero-padded to
                // four digits by lpad, so 7 becomes 0007, then a dot and the second number. The
                // left join keeps projects with no register, but PostgreSQL's || then makes that
                // label NULL.
                pro = @"
            	select  p.id  as v,rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2 as k
            	from produkcja.projekt p
            	left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr order by k
                 ";
                // Passes "pr_pr.id" in all three field positions, with an empty mask and
                // visibility taken from widocznosc.
                WARS("ComboBox", maxLength, numLength, dotLength, pro, dropDownStyle, "", "pr_pr.id", "pr_pr.id", "pr_pr.id", widocznosc,
                    "Projekt", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

                // The order-number text box uses the column name pr_pr.nr_zlec_obcy in all three
                // field positions.
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pr_pr.nr_zlec_obcy","pr_pr.nr_zlec_obcy",  "pr_pr.nr_zlec_obcy",  1,
                    "Numer zamówienia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            }


        }
        #endregion



    }
}

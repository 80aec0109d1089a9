/*
 * Builds and prints a monthly excise report: one row per product index for issue documents (type
 * starting with 'W') in the chosen calendar month, with subtotals per two-digit index prefix and a
 * grand total. A00 drives the run: it marks selection mode, runs the query step (A90) and the
 * header step (A91), resets the running totals and sorts the result rows held in t. A01 prints
 * each row and adds it into t2, A02 prints and clears t2 after adding it into t3, and A03 prints
 * t3. The counters lp_2 and lp_3 tell A01 and A02 whether to start a total fresh or add to it, so
 * they must be zero before the first row. Init declares the column styles and borders for the row
 * names that DruP and DruY refer to.
 */
using System;
using System.Linq.Expressions;
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.MgAkcyza
{
    public class MGAKCYZA : ReportBase
    {
        /// <summary>
        /// Prepares and opens the data query for the month in rokKala/mcKala, choosing the excise
        /// rates c1 and c2 by period and splicing any user filter text into the WHERE clause.
        /// </summary>
        public void A90()
        {
            // The inner query gives one line per document item, and the outer query groups them
            // per index. ilosc_l adds litres rounded per line, while akcyza multiplies unrounded
            // litres by the rate and rounds only the final sum. Example: 10 pieces of 0.5 l under
            // prefix 51 with c1 = 1.58 give ilosc_l 5.00 and akcyza 7.90. Because the regex keeps
            // only indexes starting with 41, 42, 51 or 52, the else 0.00 branch is never reached
            // for rows that pass the filter.
            s1 = @"
            select indek,nazwa,j_przel,a_przel,sum(ilosc) as ilosc_szt,sum(round(ilosc*j_przel,2)) as ilosc_l,round(sum((ilosc*j_przel)*a_przel),2) as akcyza /*sum(round(round(ilosc*j_przel,2)*a_przel,2)) as akcyza*/
            from (
               select sln.indek,
                      sln.nazwa,
                      sln.pojemnosc as j_przel,
                      case
                          when substr(indek,1,2)='51' or substr(indek,1,2)='41' then :c1
                          when substr(indek,1,2)='52' or substr(indek,1,2)='42' then :c2
                          else 0.00
                      end as a_przel,
                      poz.ilosc
               FROM mg_velsavik_pozycje poz
               JOIN mg_slin sln ON sln.id = poz.id_mg_slin
               JOIN mg_velsavik velsavik ON velsavik.id = poz.id_mg_velsavik
               JOIN mg_dowody dmg ON dmg.id = velsavik.id_mg_dowody
               JOIN mg_magazyny mag ON mag.id = velsavik.id_mg_magazyny
               LEFT JOIN mg_jmiar jm1 ON jm1.id = poz.id_mg_jmiar
               WHERE velsavik.rok_kal=:a_rok AND velsavik.mc_kal=:a_mc
                     AND indek ~ '^(41|42|51|52)' and substr(dmg.typdo,1,1)='W'
                ) x
            group by indek,nazwa,j_przel,a_przel
            order by indek
            	";
            c1 = ToDecimal(1.36);
            c2 = ToDecimal(2.73);
            // Every branch sets both rates, so the period alone decides them. For example, 2009
            // with month 2 gives 1.58 and 2.99, while 2009 with month 3 gives 1.58 and 3.18.
            if (rokKala < 2009)
            {
                c1 = ToDecimal(1.36);
                c2 = ToDecimal(2.73);
            }
            else if (rokKala == 2009 && mcKala <= 2)
            {
                c1 = ToDecimal(1.58);
                c2 = ToDecimal(2.99);
            }
            else
            {
                c1 = ToDecimal(1.58);
                c2 = ToDecimal(3.18);
            }
            if (WarSelekt != "")
            {
                // Replace is case-sensitive and the text has exactly one uppercase "WHERE", so the
                // filter is inserted once, ahead of the period conditions and joined to them with
                // AND. Example: a condition C becomes "WHERE C AND velsavik.rok_kal=...".
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }
            // The parameter names match the :a_rok, :a_mc, :c1 and :c2 placeholders in s1, so
            // renaming one side requires renaming the other.
            SqlSetCommand(s1);
            SqlAddParameter("a_rok", rokKala);
            SqlAddParameter("a_mc", mcKala);
            SqlAddParameter("c1", c1);
            SqlAddParameter("c2", c2);
            SqlOpenQuery(0);
        }
        /// <summary>
        /// Sets the report title and flags, prints the common header through NAGLOWEK0, then prints
        /// two caption rows whose seven cells line up with the seven columns declared for p21 and
        /// p22 in Init.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Raport sprzedaży - Akcyza";
            raport_selekcja = true;
            // The second title line shows the reported month, built from the same mcKala/rokKala
            // values that A90 binds as query parameters.
            raport_nazwa_rm1 = MiesiacRok(mcKala,rokKala);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0");
            DruP("p21", "Indeks", "Nazwa asortymentu", "J", "A", "Ilość", "Ilość", "Wartość");
            DruP("p22", "", "", "przel", "przel", "sztuk", "litrów", "akcyzy");
        }
        /// <summary>
        /// Starting point of a run. The numbers 90 and 91 passed to RunAlgor and Header match A90
        /// and A91, and the query must be open before the rows in t are sorted.
        /// </summary>
        public void A00()
        {
            // Measures the width of 13 'X' characters in Arial 8, which is the 13X width of the
            // index column in the p styles. A01 compares each index against it to decide whether
            // the index fits in its cell.
            f0 = ToInt(LengthText("XXXXXXXXXXXXX", "Arial", 8));
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            // selekcja is true only while the query step runs. The counters and the t2/t3 totals
            // are reset here so that the first data row and the first group start new totals
            // instead of adding to leftovers from an earlier run.
            selekcja = false; lp_3 = 0; lp_2 = 0;
            t2 = SqlZerujT(t2); t3 = SqlZerujT(t3);
            TOrder = Tabl(0); TKumul = Tabl(2, 0);
            SqlSorti("t", TOrder, TKumul);
        }
        /// <summary>
        /// Prints one grouped result row. The columns of t follow the SELECT order: 0 index, 1
        /// name, 2 litres per piece, 3 rate, 4 pieces, 5 litres, 6 excise.
        /// </summary>
        public void A01()
        {
            f = ToInt(LengthText(t[0], "Arial", 8));
            // When the index is wider than the column, it is printed with the numbers on a p11
            // row, and the name follows alone on a p01 row. Otherwise the whole row fits on a
            // single p01 line.
            if (f > f0)
            {
                DruP("p11", t[0], "", t[2], t[3], t[4], t[5], t[6]);
                DruY("p01", "", t[1], "", "", "", "", "");
            }
            else
            {
                DruY("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6]);
            }
            // lp_2 is zero for the first row of each group because A00 and A02 reset it. That row
            // is copied into t2 and later rows are summed into it, so no separate zeroing is
            // needed between groups.
            if (lp_2 == 0)
            {
                t2 = TablCopy(t);
            }
            else
            {
                t2 = TablSum(t2, t);
            }
            lp_2 = lp_2 + 1;
        }
        /// <summary>
        /// Closes a group by printing its subtotal of pieces, litres and excise, then adds that
        /// subtotal into the grand total t3.
        /// </summary>
        public void A02()
        {
            // The subtotal row is labelled with the first two characters of column 0 of t2, which
            // is the index prefix (for example 41) that also selected the rate in A90.
            ind = Substring(t2[0], 0, 2);
            DruP("p02", ind, "Razem", "", "", t2[4], t2[5], t2[6]);
            // Clearing lp_2 makes A01 copy, rather than add, the first row of the next group.
            lp_2 = 0;
            // The same copy-or-add pattern as in A01, one level up: the first subtotal is copied
            // into t3 and later subtotals are added to it.
            if (lp_3 == 0)
            {
                t3 = TablCopy(t2);
            }
            else
            {
                t3 = TablSum(t3, t2);
            }
            lp_3 = lp_3 + 1;
        }
        /// <summary>
        /// Prints the grand total collected in A02. Columns 2 and 3 are blank because per-piece
        /// litres and rates cannot be added up meaningfully.
        /// </summary>
        public void A03()
        {
            DruP("p02", "", "OGÓŁEM", "", "", t3[4], t3[5], t3[6]);
        }
        /// <summary>
        /// Declares the selection fields shown before the run. The shared colour and length
        /// settings are set once and passed to each WARS call.
        /// </summary>
        public void A99()
        {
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
            // The warehouse list reads magazyn and name pairs from mg_magazyny, the same table A90
            // joins as mag.
            WARS("ComboBox", maxLength, numLength, dotLength, "select magazyn as v, magazyn || ' ' || coalesce(nazwa,'') as k from mg_magazyny order by magazyn", dropDownStyle, "C", "magazyn", "magazyn", "magazyn", 1, "Magazyn", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Only document types starting with 'W' are offered, the same prefix A90 requires of
            // dmg.typdo, so choosing any other type could only produce an empty report.
            WARS("ComboBox", maxLength, numLength, dotLength, "select typdo as v, typdo || ' ' || coalesce(nazwa,'') as k from mg_dowody where substr(typdo,1,1)='W' order by typdo", dropDownStyle, "C", "typdo", "typdo", "typdo", 1, "Dowód", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ind", "indek", "ind", 1, "Indeks", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // The column is written as sln.nazwa because mg_magazyny and mg_dowody, which are also
            // joined in A90, have a nazwa column as well (their lookup queries above read it).
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwa", "sln.nazwa", "nazwa", 1, "Nazwa asortymentu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // The date field is the only one declared with widocznosc = 3 instead of 1. ComboRokMc
            // then adds the year and month choice that fills rokKala and mcKala.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data", "data", "data", widocznosc, "Data dowodu WZ  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            ComboRokMc(true);
        }
        /// <summary>
        /// Declares the cell styles per row name, one Rtf call per column in left-to-right order,
        /// followed by the page size, scale, row spacing and borders. DruP and DruY calls that use
        /// these names pass exactly as many values as there are columns declared here.
        /// </summary>
        public override void Init()
        {
            // The x00 to x04 styles each declare three Courier columns of 37, 5 and 43 characters.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Default | Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Default | Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Default | Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Default | Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Default | Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Default | Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Default | Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Default | Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Default | Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Default | Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Default | Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Default | Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Default | Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Default | Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Default | Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // The p21 and p22 header columns use the same widths as the data rows (13, 41, 5, 3,
            // 11, 11, 14 characters), so the captions stand over their values.
            Rtf("p21", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "41X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "41X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The p00 to p03 numeric columns in order: litres per piece, rate with two decimals,
            // pieces, litres, and excise with two decimals.
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Default | Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "41X", Fonts.Arial8, Alignment.Default | Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "##0.000", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "#0.00", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "##### ##0.##", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "##### ##0.##", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p11", "13X", Fonts.Arial8, Alignment.Default | Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "41X", Fonts.Arial8, Alignment.Default | Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p11 and p01 the litres-per-piece format hides trailing zeros, while in the total
            // styles it shows three decimals. In the total rows that column is always printed
            // blank.
            Rtf("p11", "##0.###", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "#0.00", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "##### ##0.##", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "##### ##0.##", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "#### ### ##0.00", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial8, Alignment.Default | Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "41X", Fonts.Arial8, Alignment.Default | Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "##0.###", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#0.00", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "##### ##0.##", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "##### ##0.##", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial8, Alignment.Default | Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "41X", Fonts.Arial8, Alignment.Default | Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "##0.000", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#0.00", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "##### ##0.##", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "##### ##0.##", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.Arial8, Alignment.Default | Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "41X", Fonts.Arial8, Alignment.Default | Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "##0.000", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#0.00", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "##### ##0.##", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "##### ##0.##", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial8, Alignment.Default | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rozmiar(0, 0);
            Skala(100, 100);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // The data rows p11 and p01 share the same spacing. The total rows p02 and p03 get
            // wider spacing and, through the borders below, heavier top and bottom rules.
            FormatRow("p11", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 7, 1, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 7, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 7, 2, 4, 0, KnownColor.Black);
            TopBorder("p03", 0, 7, 2, 4, KnownColor.Black);
            BottomBorder("p03", 0, 7, 2, 4, 0, KnownColor.Black);
            TopBorder("p21", 0, 7, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 7, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 7, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 7, 2, 2, 0, KnownColor.Black);
        }
    }
}

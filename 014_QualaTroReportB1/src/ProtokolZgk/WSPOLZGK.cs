/*
 * Produces a report with one row per zallelor_wywoz record whose (rok_kal, mc_kal) falls in a
 * year-month range, ending in a RAZEM totals row. A99 declares the selection controls, and Init
 * declares the row and cell layouts. A00 drives a run: it registers the hideable columns and calls
 * stages 90 (A90, the query) and 91 (A91, the page heading). It then resets the row counter and
 * totals and hands the result set to SqlSorti. A01 prints each fetched row from t and adds it into
 * t2, and A02 prints t2, so every A01 call must come before A02 and after the reset in A00.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.B1.ProtokolZgk
{
    /// <summary>
    /// Shares state between the methods below through inherited fields: s1 holds the SQL text, t
    /// holds the current row, t2 holds the running totals and lp holds the row counter.
    /// </summary>
    public class WSPOLZGK : ReportBase
    {
        /// <summary>
        /// Builds the query in s1, adds the optional user filter, binds the four range parameters
        /// and opens the result as set 0. The selected columns land in t[0]..t[8] in SELECT order:
        /// cykl, data, the four sums, the weighted total, kwit_w and wspol.
        /// </summary>
        public void A90()
        {
            // Grouping by w.id yields one row per record, with its zallelor_wywoz_spec lines
            // summed. The inner join drops records that have no spec lines, and coalesce turns a
            // sum with no values into 0. The weighted column is ilosc1*0.12 + ilosc2*0.24 +
            // ilosc3*1.1 + ilosc_m*0.034, rounded to 4 places. For example, 10, 2, 1 and 50 give
            // 1.2 + 0.48 + 1.1 + 1.7 = 4.48. wspol comes from iksys.zallelor_wywoz_wspl, evaluated
            // once per record id.
            this.s1 = @"
            	SELECT
            		sl.cykl,
            		w.data,
            		coalesce(sum(s.ilosc1),0),
            		coalesce(sum(s.ilosc2),0),
            		coalesce(sum(s.ilosc3),0),
            		coalesce(sum(s.ilosc_m),0),
            		coalesce(round(sum(coalesce(ilosc1,0.0000))*120*0.001 + sum(coalesce(ilosc2,0.0000))*240*0.001 + sum(coalesce(ilosc3,0.0000))*1100*0.001 + sum(coalesce(ilosc_m*0.034,0.0000)),4),0),
            		w.kwit_w,
            		(select iksys.zallelor_wywoz_wspl(w.id::bigint)) as wspol
            	FROM zallelor_wywoz w
            	JOIN sl_trasa sl ON sl.id = w.id_sl_trasa
            	JOIN zallelor_wywoz_spec s ON s.id_zallelor_wywoz = w.id
            	LEFT JOIN kontr_perso k_p ON k_p.id = s.id_kontr_perso AND  k_p.kp::text = s.zlepr
            	LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
            	LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            	WHERE (w.rok_kal,w.mc_kal) BETWEEN (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            	GROUP BY w.id,sl.cykl, w.data, w.kwit_w
            	";

            // An empty WarSelekt leaves the query limited only by the year-month range.
            if (this.WarSelekt != "")
            {
                // The filter is spliced in ahead of the range test and joined with AND.
                // String.Replace rewrites every "WHERE" in s1, so any WHERE added to the query
                // later would get the filter too. Because AND binds tighter than OR, an
                // unparenthesised OR in the filter would leave the range applying only to its last
                // branch.
                this.s1 = this.s1.Replace("WHERE", "WHERE " + this.WarSelekt + " AND ");
            }

            this.SqlSetCommand(this.s1);
            this.SqlAddParameter("a_rok", this.arok);
            this.SqlAddParameter("a_mc", this.amc);
            this.SqlAddParameter("b_rok", this.brok);
            this.SqlAddParameter("b_mc", this.bmc);

            // Result set 0 is the one A00 later passes to SqlSorti through Tabl(0).
            this.SqlOpenQuery(0);
        }

        /// <summary>
        /// Sets up the page heading: page-break and move flags, the title, and the period as text,
        /// followed by two column-heading rows.
        /// </summary>
        public void A91()
        {
            this.raport_strona = true;
            this.raport_move = true;
            this.raport_nazwa = "Współczynik";
            // The period shown under the title is built from mcKala/rokKala and mcKalb/rokKalb by
            // MiesiacRok.
            this.raport_nazwa_rm1 = this.MiesiacRok(this.mcKala, this.rokKala);
            this.raport_nazwa_rm2 = this.MiesiacRok(this.mcKalb, this.rokKalb);
            this.raport_selekcja = true;
            // The shared NAGLOWEK0 heading is run before the column headings, so it appears above
            // them.
            this.RunAlgor("NAGLOWEK0", 0);
            // The labels are split across the p21 and p22 rows and read top to bottom, for example
            // "Ilość" over "240l". Each row passes ten cells to match the ten cells that Init
            // declares for p21 and p22.
            this.DruP("p21", "Lp.", "Trasa", "Data", "    ", "Ilość", "     ", "           ", "Ilość ", "Kwit  ", "Wpółczynnik");
            this.DruP("p22", "   ", "     ", "    ", "120l", "240l ", "1,1m3", "mieszkanców", "metrów", "wagowy", "           ");
        }

        /// <summary>
        /// Entry point of a run. The order matters: the query must be open before the heading and
        /// the rows, and lp and t2 must be reset before the first A01.
        /// </summary>
        public void A00()
        {
            // Registers the ten cells p00..p09 as hideable columns, using the captions shown in
            // the column chooser.
            this.ColumnHide("p00", "Lp", true);
            this.ColumnHide("p01", "Trasa", true);
            this.ColumnHide("p02", "Data", true);
            this.ColumnHide("p03", "Ilość 120l", true);
            this.ColumnHide("p04", "Ilość 240l", true);
            this.ColumnHide("p05", "Ilość 1,1m3", true);
            this.ColumnHide("p06", "Ilość 1,1m3", true);
            this.ColumnHide("p07", "Ilość metrów", true);
            this.ColumnHide("p08", "Kwit wagowy", true);
            this.ColumnHide("p09", "Współczynnik", true);
            this.selekcja = true;

            // Stage 90 is A90, which leaves result set 0 open for the loop below.
            this.RunAlgor(this.raportShort, 90);

            this.Header(this.raportShort, 91);

            // Resetting these here makes each run number its rows from 1 and total from zero,
            // rather than carrying on from a previous run.
            this.lp = 0;
            this.t2 = this.SqlZerujT(this.t2);
            // TOrder and TKumul are both taken from result set 0 and passed with the row name "t"
            // to SqlSorti.
            this.TOrder = this.Tabl(0);
            this.TKumul = this.Tabl(0);
            this.SqlSorti("t", this.TOrder, this.TKumul);
        }

        /// <summary>
        /// Prints one fetched row: the running number followed by the nine query columns, in the
        /// cell order declared for p01.
        /// </summary>
        public void A01()
        {
            // lp counts the rows printed since A00 reset it, so the first row shows 1.
            this.lp = this.lp + 1;

            // @formatter:off
            this.DruP("p01", this.lp, this.t[0], this.t[1], this.t[2], this.t[3], this.t[4], this.t[5], this.t[6], this.t[7], this.t[8]);
            // @formatter:on

            this.t2 = this.TablSum(this.t2, this.t);
        }

        /// <summary>
        /// Prints the totals row from t2. The Lp and Trasa cells are blank, and RAZEM sits in the
        /// Data cell. t2[2]..t2[7] fill the next six cells (the four sums, the weighted total and
        /// kwit_w), and the Współczynnik cell is left blank.
        /// </summary>
        public void A02()
        {
            // @formatter:off
            this.DruP("p02", "", "", "RAZEM", this.t2[2], this.t2[3], this.t2[4], this.t2[5], this.t2[6], this.t2[7], "");
            // @formatter:on
        }

        /// <summary>
        /// Declares the selection controls offered before a run. The fields set first act as shared
        /// defaults that are passed into each WARS call.
        /// </summary>
        public void A99()
        {
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            // widocznosc is written as a sum of flags and comes to 3.
            this.widocznosc = 0 + 1 + 2;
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

            // The date control and the route control both use column expressions written with the
            // w and sl aliases from the A90 query. The route list fills from sl_trasa with the
            // value cykl and the caption numer + two spaces + cykl, ordered by numer. It passes
            // empty strings in place of oper and equal.
            this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "w.data", "w.data", "w.data", this.widocznosc, "Data wywozu (RRRR-MM-DD)", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // @formatter:off
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, "select cykl as v, numer||'  '||cykl as k from sl_trasa order by numer " , this.dropDownStyle, this.maskEdit, "sl.cykl",            "sl.cykl",     "sl.cykl",        this.widocznosc,  "Trasa",                                                       this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "",   "",    this.lessThen, this.greaterThen);
            // @formatter:on
            this.ComboRokMc(true);
            // Adds the second year/month selector after the first one.
            this.ComboRokMc2(true);
        }


        /// <summary>
        /// Declares every row layout used by the report, one Rtf call per cell in left-to-right
        /// order, followed by page size, margins, scale, row formats and borders.
        /// </summary>
        public override void Init()
        {
            // Rows x00..x04 each have three cells in CourierNew10 on DarkSlateGray.
            this.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.RWrap, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.RWrap, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", Fonts.CourierNew10, Alignment.RWrap, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.RTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.RTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", Fonts.CourierNew10, Alignment.RTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.RTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", Fonts.CourierNew10, Alignment.RWrap, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.RTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Justify, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.RWrap, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", Fonts.CourierNew10, Alignment.RWrap, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21 and p22 hold the two heading rows printed by A91, each with the same ten cell
            // widths used by the data rows.
            this.Rtf("p21", "3X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "29X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "9X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "8X", Fonts.Arial8, Alignment.RTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "8X", Fonts.Arial8, Alignment.RTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "8X", Fonts.Arial8, Alignment.RTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "8X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "8X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "8X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "8X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "3X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "29X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "9X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "8X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "8X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "8X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "8X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "8X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "8X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "8X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 uses the same widths as p01 but prints in red.
            this.Rtf("p00", "3X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "29X", Fonts.Arial8, Alignment.RWrap, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "9X", Fonts.Arial8, Alignment.RTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 is the data row printed by A01. Its cells are, in order: the number, the route,
            // a date format, and seven numeric cells for t[2]..t[8].
            this.Rtf("p01", "3X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "29X", Fonts.Arial8, Alignment.RWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // A numeric pattern has three sections separated by semicolons: positive, negative and
            // zero. With these three, a zero prints as 0.00.
            this.Rtf("p01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // An empty zero section makes a zero print as blank. This applies to the ilosc_m cell
            // and to the three-decimal cells for the weighted total, kwit_w and wspol.
            this.Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{### ### ##0.000;-### ### ##0.000; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{### ### ##0.000;-### ### ##0.000; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{### ### ##0.000;-### ### ##0.000; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01 declares the same cells as p01. It differs only in the first argument of its
            // FormatRow call.
            this.Rtf("P01", "3X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "29X", Fonts.Arial8, Alignment.RWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "{### ### ##0.000;-### ### ##0.000; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "{### ### ##0.000;-### ### ##0.000; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "{### ### ##0.000;-### ### ##0.000; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 is the totals row printed by A02. Its ten cells match p01, but its first and
            // last cells are declared with false instead of true.
            this.Rtf("p02", "3X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "29X", Fonts.Arial8, Alignment.RWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.RTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{### ### ##0.000;-### ### ##0.000; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{### ### ##0.000;-### ### ##0.000; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{### ### ##0.000;-### ### ##0.000; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Page setup comes after all cells are declared and before any row-level formatting.
            this.Rozmiar(0, 0);
            this.MarginesInit(1, 5, 5, 2);
            this.Skala(1, 100);
            this.SeparatorBeforeFirstColumn("x04", false);
            // Row spacing and borders for the x rows are set here. Only x01 and x04 get a bottom
            // border.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            this.SeparatorBeforeFirstColumn("p02", false);
            // The data, totals and heading rows all use CourierNew12 and black, and differ only in
            // the first FormatRow argument.
            this.FormatRow("p01", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("P01", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p21", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p01", 0, 10, 0, 4, KnownColor.Black);
            this.BottomBorder("p01", 0, 10, 1, 4, 0, KnownColor.Black);
            this.TopBorder("P01", 0, 10, 0, 4, KnownColor.Black);
            this.BottomBorder("P01", 0, 10, 1, 4, 0, KnownColor.Black);
            // The p02 borders are passed 2 and 9, where every other p row is passed 0 and 10.
            this.TopBorder("p02", 2, 9, 0, 4, KnownColor.Black);
            this.BottomBorder("p02", 2, 9, 1, 4, 0, KnownColor.Black);
            this.TopBorder("p21", 0, 10, 0, 4, KnownColor.Black);
            this.BottomBorder("p21", 0, 10, 1, 4, 0, KnownColor.Black);
            this.TopBorder("p22", 0, 10, 0, 4, KnownColor.Black);
            this.BottomBorder("p22", 0, 10, 1, 4, 0, KnownColor.Black);
        }
    }
}

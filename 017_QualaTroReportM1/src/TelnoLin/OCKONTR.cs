/*
 * Builds a contractor analysis report on the QualaTro report base class. A99 registers the input
 * parameters and their defaults: a date (defaulting to the database server's current date), a
 * number of days back (30), and four checkboxes. A00 drives the run: it calls RunAlgor and Header
 * with the numbers 90 and 91, the same numbers as A90 (which builds and opens the query) and A91
 * (which draws the title). It then sorts the result into table "t". A01 prints one row of "t" at a
 * time. Init defines the row styles and borders used for printing. The parameter names given to
 * WARS ("data", "dni", "analit", "nowy", "old", "aktyw") are the same as the fields A90 reads when
 * it fills the query.
 */
using System;
using System.Drawing;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.M1.TelnoLin {
    public class OCKONTR : QualaTro.Algor.ReportBase {
        /// <summary>
        /// Fills a fixed SQL template and opens it. The template calls ocynk.analiza_kontrahenci
        /// and uses a column definition list, so all seven result columns come back as text. Each
        /// placeholder sits inside single quotes and is followed by a PostgreSQL "::" cast, so
        /// every value is passed as a string literal and converted by the server. For example, with
        /// dni equal to 30, "'&lt;dni&gt;' :: integer" becomes "'30' :: integer". The text that
        /// data.ToString() produces must be a form the server accepts as a date, or the cast fails.
        /// </summary>
        public void A90() {
            this.s1 = "\n                    SELECT format, a, b, c, d, e, f \n                    FROM ocynk.analiza_kontrahenci('<data>' :: date, '<dni>' :: integer, '<nowi>' :: boolean, '<pasywni>' :: boolean, '<aktywni>' :: boolean, '<analit>' :: boolean)\n            \t\tx ( format text, a text, b text, c text, d text, e text, f text)\n                    ";
            // Each value's single quotes are doubled before substitution, so a quote inside a
            // value cannot end the literal early. For example, O'X becomes 'O''X'. Each
            // placeholder appears once, and the Replace calls are chained on the result of the
            // previous one.
            this.s1 = (this.s1.Replace("<data>", this.data.ToString().Replace("'", "''"))).Replace("<dni>", this.dni.ToString().Replace("'", "''")).Replace("<nowi>", this.nowy.ToString().Replace("'", "''")).Replace("<pasywni>", this.old.ToString().Replace("'", "''")).Replace("<aktywni>", this.aktyw.ToString().Replace("'", "''")).Replace("<analit>", this.analit.ToString().Replace("'", "''"));
            // The command text must be set before the query is opened. A99 follows the same order,
            // calling SqlSetCommand and then SqlOpenQuery(0, null) before it reads with
            // ReadSelect(0).
            this.SqlSetCommand(this.s1);
            this.SqlOpenQuery(0, null);
        }
        /// <summary>
        /// Draws the page title centred on x = 105, then runs the shared "NAGLOWEKDK" algorithm and
        /// moves the line position before the table starts.
        /// </summary>
        public void A91() {
            this.raport_strona = false;
            this.raport_nazwa = "Analiza kontrahentów";
            // Measures the title's width in Verdana 12 with style 1, the same font arguments the
            // Draw call below uses. Keep the two calls in step, or the centring will be wrong.
            this.raport_dp2 = this.ToInt(this.LengthText(this.raport_nazwa, "Verdana", 12, 1));
            // Subtracts half the text width from 105 so the text's midpoint lands on 105. For
            // example, a width of 60 gives x = 105 - 30 = 75, so the title spans 75 to 135.
            this.x = (105 - (this.raport_dp2 / 2d));
            this.Draw("STR", this.raport_nazwa, "Verdana", 12, 1, 0, 0, 0, this.x, 35, 0);
            this.RunAlgor("NAGLOWEKDK");
            this.LineMove(1, 40);
        }
        /// <summary>
        /// Main run step. The query must exist before sorting, so the RunAlgor call with 90 comes
        /// first. Header registers 91 for the heading, and selekcja is switched on before the sort.
        /// </summary>
        public void A00() {
            this.RunAlgor(this.raportShort, 90);
            this.Header(this.raportShort, 91);
            this.selekcja = true;
            // TOrder and TKumul are both created with Tabl(0) and passed to SqlSorti together with
            // the target table name "t". A01 later reads that table.
            this.TOrder = this.Tabl(0);
            this.TKumul = this.Tabl(0);
            this.SqlSorti("t", this.TOrder, this.TKumul);
        }
        /// <summary>
        /// Prints one result row. It passes seven values, t[0] to t[6], which is the same count as
        /// the SELECT columns format, a, b, c, d, e and f. Changing the query's column list means
        /// changing this call as well.
        /// </summary>
        public void A01() {
            this.DruY(this.t[0], this.t[1], this.t[2], this.t[3], this.t[4], this.t[5], this.t[6]);
        }
        /// <summary>
        /// Defines the report's input parameters. Each WARS call takes the control type, the shared
        /// length, colour and style fields set here, the parameter name, a visibility value, a
        /// caption, the operator "=", and a default value.
        /// </summary>
        public void A99() {
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            this.widocznosc = 3;
            this.varName = "rej";
            this.fieldName = "rej.rejestr";
            this.parName = "naz";
            this.maxLength = 100;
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
            // Reads the current date from the database instead of the client clock, so the date
            // default follows the server's calendar.
            this.SqlSetCommand(" select now()::date  ");
            this.SqlOpenQuery(0, null);
            // ReadSelect(0) reads from the query just opened with SqlOpenQuery(0, null). DATA[0]
            // holds the single now()::date value.
            this.DATA = this.ReadSelect(0);
            // The default date is formatted as yyyy-MM-dd. This parameter alone uses widocznosc
            // (3); the other five pass a literal 1.
            this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "data", "", "", this.widocznosc, "Analiza na dzień", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", this.Format(this.DATA[0], "yyyy-MM-dd"), this.lessThen, this.greaterThen);
            // The days back default is "30". It reaches the SQL through the dni field as '30' ::
            // integer.
            this.WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "dni", "", "", 1, "Ilość dni wstecz ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "30", this.lessThen, this.greaterThen);
            // Checkbox defaults are "0" for analit and "1" for nowy, old and aktyw. All four end
            // up in boolean casts in A90's query.
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "analit", "", "", 1, "Analitycznie", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "0", this.lessThen, this.greaterThen);
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nowy", "", "", 1, "Nowi kontrahenci", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "1", this.lessThen, this.greaterThen);
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "old", "", "", 1, "Kontrahenci nie odzywający się", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "1", this.lessThen, this.greaterThen);
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "aktyw", "", "", 1, "Aktywni kontrahenci", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "1", this.lessThen, this.greaterThen);
        }
        /// <summary>
        /// Declares the column layout of every row style before any printing. Each Rtf call appends
        /// one column to the named style with a format pattern, font, alignment, a bold-like flag,
        /// and three colours. Every style defined here gets six columns.
        /// </summary>
        public override void Init() {
            // The p00 widths follow the pattern 4, 50, 10, 10, 10 and 4, which p21, P00 and the
            // first five columns of p22 share.
            this.Rtf("p00", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "50X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "10X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "10X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "10X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // From p01 on, the third and fourth columns use the "Add.MM.yyyy" pattern instead of
            // "10X", and the second column uses "50Y" instead of "50X".
            this.Rtf("p01", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "50Y", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "Add.MM.yyyy", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "Add.MM.yyyy", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "10X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "50Y", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "Add.MM.yyyy", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "Add.MM.yyyy", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // In p02, p03 and p04 the fifth column uses the "### ### ###" grouping pattern. In
            // p00, p01, p21, p22, P00 and P02 it uses "10X".
            this.Rtf("p02", "### ### ###", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "50Y", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "Add.MM.yyyy", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // From the fourth column on, p03 (like p04) switches the flag to true, so its last
            // three columns differ from its first three.
            this.Rtf("p03", "Add.MM.yyyy", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "### ### ###", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p04", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p04", "50Y", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p04", "Add.MM.yyyy", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p04", "Add.MM.yyyy", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p04", "### ### ###", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p04", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p21 and p22 left-align all of their columns, while the other styles mix centre and
            // right alignment.
            this.Rtf("p21", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "50X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "10X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "10X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "10X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "50X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "10X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "10X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "10X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "10X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // P00 repeats p00's six columns exactly, and P02 repeats p02's except for the fifth
            // column, which uses "10X".
            this.Rtf("P00", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P00", "50X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P00", "10X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P00", "10X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P00", "10X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P00", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P02", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P02", "50Y", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P02", "Add.MM.yyyy", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P02", "Add.MM.yyyy", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.righ, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P02", "10X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P02", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // These calls run after the column definitions and before the per-style row formatting
            // below.
            this.Rozmiar(0, 0);
            this.Skala(100, 100);
            // Only p01 has SeparatorBeforeFirstColumn set, with the value false.
            this.SeparatorBeforeFirstColumn("p01", false);
            // Each styled row gets a FormatRow call followed by a TopBorder and a BottomBorder
            // with the same arguments (0, 6) in each pair. The second FormatRow argument is 0 for
            // p01 and P02, 2 for p21, and 1 for the rest.
            this.FormatRow("p01", 0, 0, 0, 0, 0, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("p01", 0, 6, 1, 0, System.Drawing.KnownColor.Black);
            this.BottomBorder("p01", 0, 6, 0, 0, 0, System.Drawing.KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 0, 0, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("p02", 0, 6, 1, 0, System.Drawing.KnownColor.Black);
            this.BottomBorder("p02", 0, 6, 0, 0, 0, System.Drawing.KnownColor.Black);
            this.FormatRow("p03", 1, 0, 0, 0, 0, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("p03", 0, 6, 1, 0, System.Drawing.KnownColor.Black);
            this.BottomBorder("p03", 0, 6, 0, 0, 0, System.Drawing.KnownColor.Black);
            this.FormatRow("p04", 1, 0, 0, 0, 0, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("p04", 0, 6, 1, 0, System.Drawing.KnownColor.Black);
            this.BottomBorder("p04", 0, 6, 0, 0, 0, System.Drawing.KnownColor.Black);
            this.FormatRow("p21", 2, 0, 0, 0, 0, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("p21", 0, 6, 1, 0, System.Drawing.KnownColor.Black);
            this.BottomBorder("p21", 0, 6, 0, 0, 0, System.Drawing.KnownColor.Black);
            // p22 uses the same row format and borders as p02, p03 and p04.
            this.FormatRow("p22", 1, 0, 0, 0, 0, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("p22", 0, 6, 1, 0, System.Drawing.KnownColor.Black);
            this.BottomBorder("p22", 0, 6, 0, 0, 0, System.Drawing.KnownColor.Black);
            // P02 is formatted like p01, with 0 as the second argument, and not like p02. p00 and
            // P00 get no FormatRow or border calls.
            this.FormatRow("P02", 0, 0, 0, 0, 0, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("P02", 0, 6, 1, 0, System.Drawing.KnownColor.Black);
            this.BottomBorder("P02", 0, 6, 0, 0, 0, System.Drawing.KnownColor.Black);
        }
    }
}

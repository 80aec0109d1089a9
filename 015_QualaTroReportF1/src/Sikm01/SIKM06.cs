/*
 * Builds a per-project report of material returns, meaning material rows with a negative quantity,
 * priced and valued, with a subtotal after each project and a grand total. A00 drives the run: it
 * resets the counters, has A90 load the company row and the detail query, has A91 print the
 * heading, then calls SqlSorti with an order and an accumulation table built from Tabl. A01 prints
 * one detail row from t and adds its value to the running sums. A02 prints a project subtotal and
 * A03 prints the grand total. Init defines the row layouts those prints refer to, and A99 declares
 * the date selection field.
 */
using System;

namespace QualaTro.Report.F1.Sikm01
{
    using System;
    using System.Drawing;
    using QualaTro.Algor;
    
    
    public class SIKM06 : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Runs two queries in sequence: the company header row, then the detail rows of the
        /// report.
        /// </summary>
        public void A90()
        {
            // The company's names, address, tax number and other header fields come from the
            // iksys.v_firma view.
            base.SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
            base.SqlOpenQuery(0, null);
            // The company row is read into TFirma before slot 0 is given the second command and
            // reopened.
            base.TFirma = ((object[])(this.ReadSelect(0)));
            // Keeps only material rows tied to a project with ilosc below zero, then negates them,
            // so quantity and value print as positive numbers. nazwa appends " - " and indek_eto
            // only when indek_eto is not null; otherwise coalesce yields an empty suffix. For
            // example, a row with ilosc -3 and cena0 2.50 gives ilosc 3 and wartosc 7.50. Left
            // joins keep a material row even when its lookup rows are missing. Rows are sorted by
            // projekt, then typdo, then data.
            base.s1 = @"
            	 select
            		produkcja.projekt_numer(m.id_projekt::bigint) as projekt,
            		typdo,m.data,osoba_odb,magazyn as magazyn,s.indek as indeks,
            		s.nazwa||coalesce(' - '||s.indek_eto,'') as nazwa,jmiar as jm,
            		coalesce(ilosc,0)*(-1) as ilosc,
            		coalesce(cena0,0) as cena,
            		coalesce(round(ilosc*(-1)*cena0,2),0) as wartosc
            	 from produkcja.materialy  m
            	 left join mg_slin s on s.id=m.id_mg_slin
            	 left join mg_jmiar mj on mj.id=m.id_mg_jmiar
            	 left join mg_magazyny mag on mag.id=m.id_mg_magazyny
            	 left join produkcja.projekt p on p.id=m.id_projekt
            	 left join produkcja.projekt_rejestr rej on rej.id=p.id_projekt_rejestr
            	 left join mg_dowody velsavik on velsavik.id=m.id_mg_dowody
            	 WHERE m.id_projekt is not null and m.ilosc<0
              	 ORDER BY 1,2,3;
            	";
            // An empty WarSelekt leaves the query exactly as written, with no extra filter.
            if ((this.WarSelekt != ""))
            {
                // Splices the user's condition in front of the fixed filter. WarSelekt "mag.id=3"
                // yields " WHERE mag.id=3 AND  m.id_projekt is not null ...". Any joined alias,
                // including p, rej and velsavik, can be used in that condition.
                this.s1 = this.Replace(this.s1, "WHERE", (@" WHERE " + this.WarSelekt + @" AND "));
            }
            // Sent without the explicit slot argument used for the company query, then opened on
            // slot 0 like that query.
            this.SqlSetCommand(this.s1);
            this.SqlOpenQuery(0, null);
        }
        
        /// <summary>
        /// Sets the report's title and flags, runs the shared heading algorithm, then prints the
        /// column captions.
        /// </summary>
        public void A91()
        {
            this.raport_strona = true;
            this.raport_move = true;
            // The title reads "Statement of returns per project - detailed". Both subtitle lines
            // are left empty.
            this.raport_nazwa = "Zestawienie zwrotów na projekt - szczegółowo";
            this.raport_nazwa_rm1 = "";
            this.raport_nazwa_rm2 = "";
            this.raport_selekcja = true;
            // Runs NAGLOWEK1 after the title and flags above are set, so it sees their values.
            this.RunAlgor("NAGLOWEK1", 0);
            this.selekcja = true;
            // The first array element names the row layout p01. The eleven captions follow in the
            // same order as the columns printed by A01 and the cells defined for p01 in Init.
            this.DruP(new string[] {
                        "p01",
                        "Projekt",
                        "Dok.",
                        "Data",
                        "Pobierający",
                        "Mg.",
                        "Indeks",
                        "Nazwa",
                        "J.m.",
                        "Ilość",
                        "Cena",
                        "Wartość"});
        }
        
        /// <summary>
        /// Entry point of the report run. The order of the steps matters: the counters are cleared
        /// first, then the query is opened, then the heading is printed, and only then are the rows
        /// walked.
        /// </summary>
        public void A00()
        {
            // lp counts printed detail rows, w holds the current project's value sum, and w1 holds
            // the grand total.
            this.lp = 0;
            this.w = 0;
            this.w1 = 0;
            this.selekcja = true;
            // The arguments 90 and 91 match the method names A90 and A91 of this class.
            this.RunAlgor(base.raportShort, 90);
            this.Header(base.raportShort, 91);
            // SqlSorti receives the cursor name "t", which is the array A01 reads, together with
            // these two tables.
            this.TOrder = (this.Tabl(0));
            this.TKumul = (this.Tabl(14, 0));
            // Reads the open query through t, using TOrder and TKumul as built just above.
            this.SqlSorti("t", this.TOrder, this.TKumul);
        }
        
        /// <summary>
        /// Handles one detail row: it prints the row, then accumulates its value.
        /// </summary>
        public void A01()
        {
            // lp is incremented here but not printed by any of this class's rows.
            this.lp = (this.lp + 1);
            // Passes the eleven query columns t[0] to t[10] straight into the eleven cells of
            // layout p02.
            this.DruP("p02", this.t[0], this.t[1], this.t[2], this.t[3], this.t[4], this.t[5], this.t[6], this.t[7], this.t[8], this.t[9], this.t[10]);
            // t[10] is the rounded wartosc column. For example, rows of 10.50 and 4.25 in one
            // project leave w at 14.75, while w1 keeps growing across projects.
            this.w = (this.w + this.t[10]);
            this.w1 = (this.w1 + this.t[10]);
            // Remembers the current row's project so that A02 can label the subtotal after that
            // project's last row.
            this.proj = this.t[0];
        }
        
        /// <summary>
        /// Prints the subtotal for the project held in proj.
        /// </summary>
        public void A02()
        {
            // Fills only the first and last of the eleven p03 cells: the project label and the sum
            // w. The nine cells between them are empty strings.
            this.DruP("p03", this.proj, "", "", "", "", "", "", "", "", "", this.w);
            // Called after the subtotal and before w is cleared, with the key of the column
            // caption row.
            base.LineMove(1, "p01");
            // Clearing w here makes the next project's subtotal start from zero. w1 is left
            // untouched, so the grand total keeps accumulating.
            this.w = 0;
        }
        
        /// <summary>
        /// Prints the grand total, with the label "Razem" in the first cell and w1 in the last.
        /// </summary>
        public void A03()
        {
            this.DruP("p03", "Razem", "", "", "", "", "", "", "", "", "", this.w1);
        }
        
        /// <summary>
        /// Declares the single selection parameter shown to the user before the report runs.
        /// </summary>
        public void A99()
        {
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            this.widocznosc = 3;
            this.varName = "kon";
            this.fieldName = "magazyn";
            this.parName = "kkk";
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
            // The default value is the current date, formatted as yyyy-MM-dd text.
            this.dat = this.Now();
            this.dd = this.Format(this.dat, "yyyy-MM-dd");
            // Registers a MonthCalendar control bound to the data column, captioned "Zakres", with
            // the operator "=" and today's date as its default. The length, colour and style
            // values set above are passed through.
            this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "data", "data", "data", this.widocznosc, "Zakres", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", this.dd, this.lessThen, this.greaterThen);
        }
        
        /// <summary>
        /// Defines the cell layouts of each row key used by the report. Each Rtf call appends one
        /// cell to the named row, in column order.
        /// </summary>
        public override void Init()
        {
            // Rows x00 to x04 each get three cells in Courier New, differing in alignment and in
            // the boolean argument.
            base.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x00", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x01", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x02", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x03", "43X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x04", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 and p01 each get eleven Arial 8 cells. In p01 the first cell is left-aligned and
            // the rest are centred, to match the eleven captions printed by A91.
            base.Rtf("p00", "13X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "4X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "19X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "14X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "39X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "4X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "11X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "13X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "13X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "19X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "14X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "40X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "11X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "13X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The eleven p02 cells line up with t[0] to t[10] as printed in A01.
            base.Rtf("p02", "13X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The third column, the date, is formatted with the yyyy-MM-dd pattern.
            base.Rtf("p02", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "19Z", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "14X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "38Z", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The quantity cell has no decimal places, while the price and value cells after it
            // show two. Each pattern has positive, negative and zero sections separated by
            // semicolons, and the zero section is a single space.
            base.Rtf("p02", "{######## ### ##;-######## ### ##; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 has the same eleven-column shape as p02, so the subtotal and total lines fall
            // under the detail columns. Most cells are bold.
            base.Rtf("p03", "13X", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "3X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "10X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "19X", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "3X", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "14X", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "40Y", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "3X", Fonts.Arial8Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last three p03 cells carry the two-decimal pattern. Only the last one receives a
            // number from A02 and A03.
            base.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Page orientation and a scale of 100 by 100 are set before the per-row formatting
            // below.
            base.Orientacja(true);
            this.Skala(100, 100);
            base.SeparatorBeforeFirstColumn("x04", false);
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // p01, p02 and p03 share the same FormatRow values, so the caption, detail and total
            // rows keep one row style.
            this.FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // Top and bottom borders are set on p01, p02 and p03 with the same first two range
            // arguments. p01 differs from the other two only in the third argument.
            this.TopBorder("p01", 0, 11, 2, 3, KnownColor.Black);
            this.BottomBorder("p01", 0, 11, 2, 3, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 11, 0, 3, KnownColor.Black);
            this.BottomBorder("p02", 0, 11, 0, 3, 0, KnownColor.Black);
            this.TopBorder("p03", 0, 11, 0, 3, KnownColor.Black);
            this.BottomBorder("p03", 0, 11, 0, 3, 0, KnownColor.Black);
        }
    }

}

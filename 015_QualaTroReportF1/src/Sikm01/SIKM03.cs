/*
 * Builds a printed list of purchase order lines grouped by project, with a value subtotal per
 * project and a grand total at the end. A90 reads the company record and opens the main query,
 * splicing in any user selection condition, and A91 sets the report title and prints the column
 * header row. A00 resets the counters, runs steps 90 and 91 and sorts the result rows by their
 * first column into t. A01 prints each row and adds its value to two running totals, A02 prints
 * and clears the project subtotal, and A03 prints the grand total. A99 declares the selection
 * fields offered to the user, and Init defines the column layout of every row style.
 */
using System;
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.F1.Sikm01
{
    public class SIKM03 : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Runs two queries in sequence: first the single company row, then the order line query
        /// that the rest of the report reads.
        /// </summary>
        public void A90()
        {
            // The company row is read at once into TFirma, before the command is replaced by the
            // main query below.
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery(0);
            TFirma = (object[])ReadSelect();

            // Column order matters: A01 reads the result by position, so t[0] is the project
            // number, t[10] the line value and t[11] the realised quantity, twelve columns in all.
            // Only lines with a project, taken from the foreign order or else from the own order,
            // and a positive quantity are kept. Null quantity, price and value become 0, and the
            // value is rounded to two decimals per line.
            s1 = $@"
            	select
            	produkcja.projekt_numer(coalesce(zo.id_projekt,zw.id_projekt)) as id_projekt,
            	zo.os_potwierdzajaca as zamawiający,
            	zw.numer||'/'||zw.rok_kal||'/'||rej.rejestr,
            	zw.data,
            	coalesce(wp.d_rezerwacji_poz,zw.d_rezerwacji) as data_planowana_realizacji,
            	sl.indek,sl.nazwa||coalesce(' - '||sl.indek_eto,''),
                 jmiar,
            	coalesce(wp.ilosc,0) as ilosc,
            	coalesce(wp.cena0,0) as cena,
            	coalesce(round(wp.ilosc*wp.cena0,2),0) as wartosc,
            	coalesce(wp.ilosc_stan,0) as zrealizowano
            	 from mg_zam_wlasne  zw
            	 left join mg_zam_wlasne_poz wp on wp.id_mg_zam_wlasne=zw.id
            	 left join mg_zam_obce_poz  op on op.id=wp.id_mg_zam_obce_poz
            	 left join mg_slin sl on sl.id=op.id_mg_slin
            	 left join mg_jmiar      jm on jm.id=op.id_mg_jmiar
            	 left join mg_zam_obce      zo on zo.id=op.id_mg_zam_obce
            	 left join mg_zam_rejestry rej on rej.id=zw.id_mg_zam_rejestry
            	 WHERE coalesce(zo.id_projekt,zw.id_projekt) is not null and wp.ilosc>0
            	 order by 1
            	";
            // When a selection exists, the WHERE keyword is replaced by the selection followed by
            // AND, so both the user's condition and the built-in project and quantity filter
            // apply. Example: a selection of zw.data = a given day turns the clause into WHERE
            // zw.data = that day AND coalesce(...) is not null and wp.ilosc>0. Every occurrence of
            // WHERE in s1 is replaced, and the query text holds one.
            if (WarSelekt != "")
                s1 = s1.Replace("WHERE", $@" WHERE " + WarSelekt + " AND ");

            SqlSetCommand(s1);
            SqlOpenQuery(0);
        }
        /// <summary>
        /// Sets the report flags and title, runs the shared header algorithm, then prints the
        /// caption row in style p01 with one label for each of the twelve result columns.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie zamówień na projekt";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            RunAlgor("NAGLOWEK1");
            selekcja = true;
            // The twelve labels must line up with the twelve p01 cells defined in Init and with
            // the twelve values A01 prints.
            DruP("p01", "Projekt", "Zamawiający", "Nr zam.", "Data zam.", "Data dost.", "Indeks", "Nazwa", "J.m.", "Ilość", "Cena", "Wartość", "Il. zreal.");
        }

        /// <summary>
        /// Entry point of the report run; the counters must be zeroed here because A01 and A02 only
        /// ever add to them or reset one of them.
        /// </summary>
        public void A00()
        {
            // lp counts printed lines, w holds the current project's value subtotal and w1 the
            // grand total over all projects.
            lp = 0;
            w = 0;
            w1 = 0;

            selekcja = true;
            // The numbers 90 and 91 passed here match the suffixes of A90 and A91, and the query
            // must be open before the rows are sorted below.
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            // The sort key is column 0, the project number, so all lines of one project come out
            // together and the subtotal in A02 covers one project.
            TOrder = Tabl(0);
            TKumul = Tabl(14,  0);
            SqlSorti ("t",TOrder,TKumul);

        }

        /// <summary>
        /// Handles one result row: prints it with the twelve values in query order and adds its
        /// value column t[10] to both totals. Example: two lines of project P worth 100.50 and
        /// 20.25 leave w at 120.75 and raise w1 by the same amount.
        /// </summary>
        public void A01()
        {
            lp = lp+1;
            DruP("p02",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8],t[9],t[10],t[11]);
            w = w+t[10];
            w1 = w1+t[10];
            // The last project seen is kept so that A02, which receives no row, can label its
            // subtotal.
            proj = t[0];
        }

        /// <summary>
        /// Prints the subtotal row for the project held in proj, with w in the value column and 0
        /// in the realised-quantity column.
        /// </summary>
        public void A02()
        {
            DruP("p03", proj,"", "", "", "", "", "", "", "", "", w, 0);
            // w is cleared only after it has been printed, so the next project's lines start from
            // zero; w1 is left untouched so the grand total keeps growing.
            LineMove(1, "p01"); w = 0;

        }

        /// <summary>
        /// Prints the grand total row with the label Razem, the accumulated w1 in the value column
        /// and 0 for the realised quantity.
        /// </summary>
        public void A03()
        {
            DruP("p03", "Razem", "", "", "", "", "", "", "", "", "", w1, 0);
        }
        /// <summary>
        /// Declares three selection fields through WARS: order date, order register and project
        /// number. The column expressions given to WARS use the aliases zw, rej and zo from the
        /// query in A90, so renaming an alias there means changing it here too.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "magazyn";
            parName = "kkk";
            maxLength = 100;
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
            // The order date field is preset with the current day, formatted as yyyy-MM-dd, and
            // the operator is "=".
            dat = Now();
            dd = string.Format("{0:yyyy-MM-dd}", dat);

            WARS(this, "MonthCalendar", maxLength, numLength, dotLength,
                                  choiceList, dropDownStyle, maskEdit,
                                  "zw.data", "zw.data", "zw.data",
                                  widocznosc, "Data zamówienia", foreColor, backColor1, backColor2, gradientStyle
                                              , "=", dd, lessThen, greaterThen);

            // These locals shadow the running total w1 used by A01 and A03; inside this method w1
            // and w2 are the preset operator and value of the register field. Both stay empty, so
            // the field has no preset, unless idfirm matches the one value checked below.
            string w1 = "";
            string w2 = "";
            if (idfirm == "WELBELOR")
            {
                w1 = "=";
                w2 = "ZAM"; 
            }
            // The register list is built only from registers whose wl_ob flag is W, each register
            // name serving as both value and caption.
            WARS(this, "ComboBox", maxLength, numLength, dotLength,
                                  @" select rejestr as v,rejestr as k  from mg_zam_rejestry where wl_ob='W' order by 1", dropDownStyle, maskEdit,
                                  "rej.rejestr", "rej.rejestr", "rej.rejestr",
                                  widocznosc, "Rejestr", foreColor, backColor1, backColor2, gradientStyle
                                              , w1, w2, lessThen, greaterThen);


            // Each list entry shows a project as register/year/number.subnumber with the number
            // padded to four digits, for example register R, year Y, number 7 and subnumber 1 give
            // R/Y/0007.1. The value behind each entry is the project id, compared against the same
            // coalesce expression the query in A90 filters on. Projects without a number are left
            // out.
            WARS(this, "ComboBox", maxLength, numLength, dotLength,
                                    @"select  p.id  as v,r.rejestr||'/'||rok_kal||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2 as k  from produkcja.projekt p left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr where nr_projekt is not null order by rejestr,rok_kal,nr_projekt,nr_projekt2", dropDownStyle, "C", "nr_karty",
                                    "coalesce(zo.id_projekt,zw.id_projekt)", "nr_karty", 3, "Nr projektu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
        }
        /// <summary>
        /// Defines the cell layout of every row style; each Rtf call appends one cell, so the order
        /// of calls is the column order. Styles x00 to x04 have three cells each, and p00 to p03
        /// have twelve each, matching the twelve values passed to DruP.
        /// </summary>
        public override void Init()
        {
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // The twelve p00 cells are plain left-aligned text columns with their own widths,
            // separate from p01.
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "16X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "36X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p01 is the caption row printed by A91; widths roughly follow the data row p02, for
            // example 39 for the name column against 38 in p02.
            Rtf("p01", "13X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "18X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "18X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "39X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p02 is the data row. Cells four and five show the order date and the planned
            // delivery date as yyyy-MM-dd, and the last four are right-aligned numbers.
            Rtf("p02", "13X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "19Z", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "18X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "38Z", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The numeric formats have positive, negative and zero sections with a blank for zero,
            // so zero quantities and values print as empty cells. Quantity and realised quantity
            // use no decimals, while price and value show two.
            Rtf("p02", "{######## ### ##;-######## ### ##; }", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{######## ### ##;-######## ### ##; }", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p03 repeats the p02 layout in bold for the subtotal and total rows. Because of the
            // blank zero section, the 0 passed by A02 and A03 as realised quantity prints as an
            // empty cell.
            Rtf("p03", "13X", Fonts.Arial8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "18X", Fonts.Arial8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "18X", Fonts.Arial8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "Ayyyy-MM-dd", Fonts.Arial8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "Ayyyy-MM-dd", Fonts.Arial8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "14X", Fonts.Arial8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "38Z", Fonts.Arial8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{######## ### ##;-######## ### ##; }", Fonts.Arial8Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{######## ### ##;-######## ### ##; }", Fonts.Arial8Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Orientacja(true);
            Skala(100, 100);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // The three table row styles share the same row formatting, so caption, data and total
            // rows keep a consistent height and font.
            FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // The caption row p01 gets different border arguments from the data and total rows p02
            // and p03, which share identical settings for both edges.
            TopBorder("p01", 0, 12, 2, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 12, 2, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 12, 0, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 12, 0, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p03", 0, 12, 0, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 12, 0, 3, 0, System.Drawing.KnownColor.Black);
        }
    }
}

/*
 * Builds a yearly report that lists rows of ks_nota_kor, each with the year and sequence number of
 * its linked ks_faz row. A99 declares the selection fields and the year choice. A00 drives the
 * run: it defaults the checkbox value, registers the column labels, opens the query through A90,
 * prints the heading block through A91, registers header and footer, and passes rows on under the
 * name t. A01 prints one row taken from t, and Init defines the row layouts that A91 and A01 print
 * into. The methods share state through dynamic members such as WarSelekt, rokKalc, d_powr_brak
 * and t, and A00 opens the query in A90 before SqlSorti.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using QualaTro.Algor;
namespace QualaTro.Report.F1.Zakup {
    /// <summary>
    /// Every member this report reads or writes beyond its own methods is reached through dynamic,
    /// so a misspelled member name is only caught at run time, not at compile time.
    /// </summary>
    public class NOTAKORZEST: ReportBase {
        /// <summary>
        /// Sets shared default properties once, then passes them to each WARS call, so the fields
        /// below differ only in control type, column, label and, for the checkbox, visibility and
        /// comparison. The three identical column strings in each call name the same column, and
        /// widocznosc 3 applies to every field except the checkbox.
        /// </summary>
        public void A99() {
            ((dynamic)this).choiceList = "";
            ((dynamic)this).dropDownStyle = 0;
            ((dynamic)this).maskEdit = "";
            ((dynamic)this).widocznosc = 3;
            ((dynamic)this).varName = "kon";
            ((dynamic)this).fieldName = "kontr.nip";
            ((dynamic)this).parName = "nip";
            ((dynamic)this).maxLength = 100;
            ((dynamic)this).numLength = 10;
            ((dynamic)this).dotLength = 0;
            ((dynamic)this).foreColor = "0;0;0";
            ((dynamic)this).backColor1 = "230;232;222";
            ((dynamic)this).backColor2 = "237;235;224";
            ((dynamic)this).gradientStyle = 0;
            ((dynamic)this).oper = "";
            ((dynamic)this).equal = "";
            ((dynamic)this).lessThen = "";
            ((dynamic)this).greaterThen = "";
            // Note number field, shown with a Currency control even though A90 casts nr_noty to
            // varchar and sorts it as padded text.
            WARS(
                "Currency"
                , ((dynamic)this).maxLength
                , ((dynamic)this).numLength
                , ((dynamic)this).dotLength
                , ((dynamic)this).choiceList
                , ((dynamic)this).dropDownStyle
                , ((dynamic)this).maskEdit
                , "kor.nr_noty" // Tablica/Pole
                , "kor.nr_noty"
                , "kor.nr_noty"
                , ((dynamic)this).widocznosc
                , "Numer noty"
                , ((dynamic)this).foreColor
                , ((dynamic)this).backColor1
                , ((dynamic)this).backColor2
                , ((dynamic)this).gradientStyle
                , ((dynamic)this).oper
                , ((dynamic)this).equal
                , ((dynamic)this).lessThen
                , ((dynamic)this).greaterThen
            );
            // Invoice sequence number read as f.lp_fak, using the alias f that A90's query gives
            // to ks_faz.
            WARS(
                "Currency"
                , ((dynamic)this).maxLength
                , ((dynamic)this).numLength
                , ((dynamic)this).dotLength
                , ((dynamic)this).choiceList
                , ((dynamic)this).dropDownStyle
                , ((dynamic)this).maskEdit
                , "f.lp_fak" // Tablica/Pole
                , "f.lp_fak"
                , "f.lp_fak"
                , ((dynamic)this).widocznosc
                , "Lp. faktury"
                , ((dynamic)this).foreColor
                , ((dynamic)this).backColor1
                , ((dynamic)this).backColor2
                , ((dynamic)this).gradientStyle
                , ((dynamic)this).oper
                , ((dynamic)this).equal
                , ((dynamic)this).lessThen
                , ((dynamic)this).greaterThen
            );
            // Tax number as free text, limited by the shared maxLength of 100.
            WARS(
                "TextBox"
                , ((dynamic)this).maxLength
                , ((dynamic)this).numLength
                , ((dynamic)this).dotLength
                , ((dynamic)this).choiceList
                , ((dynamic)this).dropDownStyle
                , ((dynamic)this).maskEdit
                , "kor.nip" // Tablica/Pole
                , "kor.nip"
                , "kor.nip"
                , ((dynamic)this).widocznosc
                , "NIP"
                , ((dynamic)this).foreColor
                , ((dynamic)this).backColor1
                , ((dynamic)this).backColor2
                , ((dynamic)this).gradientStyle
                , ((dynamic)this).oper
                , ((dynamic)this).equal
                , ((dynamic)this).lessThen
                , ((dynamic)this).greaterThen
            );
            // Note date picked from a calendar; A90 returns this column as dd.mm.yyyy text, not as
            // a date.
            WARS(
                "MonthCalendar"
                , ((dynamic)this).maxLength
                , ((dynamic)this).numLength
                , ((dynamic)this).dotLength
                , ((dynamic)this).choiceList
                , ((dynamic)this).dropDownStyle
                , ((dynamic)this).maskEdit
                , "kor.d_noty" // Tablica/Pole
                , "kor.d_noty"
                , "kor.d_noty"
                , ((dynamic)this).widocznosc
                , "Data noty"
                , ((dynamic)this).foreColor
                , ((dynamic)this).backColor1
                , ((dynamic)this).backColor2
                , ((dynamic)this).gradientStyle
                , ((dynamic)this).oper
                , ((dynamic)this).equal
                , ((dynamic)this).lessThen
                , ((dynamic)this).greaterThen
            );
            // Return date of the note; the same column, formatted by A90, is what A01 tests for
            // emptiness when the checkbox below is set.
            WARS(
                "MonthCalendar"
                , ((dynamic)this).maxLength
                , ((dynamic)this).numLength
                , ((dynamic)this).dotLength
                , ((dynamic)this).choiceList
                , ((dynamic)this).dropDownStyle
                , ((dynamic)this).maskEdit
                , "kor.d_powr" // Tablica/Pole
                , "kor.d_powr"
                , "kor.d_powr"
                , ((dynamic)this).widocznosc
                , "Data powrotu noty"
                , ((dynamic)this).foreColor
                , ((dynamic)this).backColor1
                , ((dynamic)this).backColor2
                , ((dynamic)this).gradientStyle
                , ((dynamic)this).oper
                , ((dynamic)this).equal
                , ((dynamic)this).lessThen
                , ((dynamic)this).greaterThen
            );
            // Free-text description column, printed last in every row.
            WARS(
                "TextBox"
                , ((dynamic)this).maxLength
                , ((dynamic)this).numLength
                , ((dynamic)this).dotLength
                , ((dynamic)this).choiceList
                , ((dynamic)this).dropDownStyle
                , ((dynamic)this).maskEdit
                , "kor.dotyczy" // Tablica/Pole
                , "kor.dotyczy"
                , "kor.dotyczy"
                , ((dynamic)this).widocznosc
                , "Dotyczy"
                , ((dynamic)this).foreColor
                , ((dynamic)this).backColor1
                , ((dynamic)this).backColor2
                , ((dynamic)this).gradientStyle
                , ((dynamic)this).oper
                , ((dynamic)this).equal
                , ((dynamic)this).lessThen
                , ((dynamic)this).greaterThen
            );
            // Checkbox with empty column names, visibility 1 and its own comparison of = against
            // 0, so unlike the other fields it names no query column. A00 and A01 read the member
            // d_powr_brak, the name given here.
            WARS(
                "CheckBox"
                , ((dynamic)this).maxLength
                , ((dynamic)this).numLength
                , ((dynamic)this).dotLength
                , ((dynamic)this).choiceList
                , ((dynamic)this).dropDownStyle
                , ((dynamic)this).maskEdit
                , "d_powr_brak" // Tablica/Pole
                , ""
                , ""
                , 1
                , "Tylko noty bez daty powrotu ?"
                , ((dynamic)this).foreColor
                , ((dynamic)this).backColor1
                , ((dynamic)this).backColor2
                , ((dynamic)this).gradientStyle
                , "="
                , "0"
                , ((dynamic)this).lessThen
                , ((dynamic)this).greaterThen
            );
            // Adds the year choice after the field list; A90 and A91 both read the year from
            // rokKalc.
            ComboRok(true);
        } //A99
        //*****************************************************
        public void A90() {
            ((dynamic)this).s1 = @"
                    SELECT kor.nr_noty::varchar,
            	           f.lp_fak,
            	           kor.nip,
            	           to_char(kor.d_noty,'dd.mm.yyyy'::text),
            	           to_char(kor.d_powr,'dd.mm.yyyy'::text),
            	           kor.dotyczy,
            	           f.rok_fak
            	    FROM ks_nota_kor kor
            	    LEFT JOIN ks_faz f ON f.id=kor.id_ks_faz
                    WHERE f.rok_fak = :_rok
                    ORDER BY f.rok_fak, lpad(nr_noty::text,4,'0')
                ";
            // The query keeps only rows whose f.rok_fak equals :_rok, so a note with no matching
            // ks_faz row gets a null year from the LEFT JOIN and never passes. Rows sort by year,
            // then by nr_noty left-padded with zeros to four characters: 7 becomes 0007 and sorts
            // before 12 (0012), while 12345 is cut by lpad to 1234. A non-empty WarSelekt is
            // spliced in right after WHERE and joined with AND, giving WHERE x AND f.rok_fak =
            // :_rok; Replace hits every WHERE, and the query has only one.
            if((((dynamic)this).WarSelekt!="")) {
                ((dynamic)this).s1 = (((dynamic)this).s1).Replace("WHERE","WHERE "+((dynamic)this).WarSelekt+" AND ");
            }
// The command text is set only after the WarSelekt splice, so the opened query includes the extra
// condition.
SqlSetCommand(((dynamic)this).s1);
            // Binds rokKalc to the :_rok placeholder as an int; the parameter name is written here
            // without the colon.
            SqlAddParameter<int>("_rok", ((dynamic)this).rokKalc);
            SqlOpenQuery();
        } //A90
        //*****************************************************
        public void A91() {
            ((dynamic)this).raport_strona = true;
            ((dynamic)this).raport_move = true;
            ((dynamic)this).raport_nazwa = "Zestawienie not korygujących";
            ((dynamic)this).raport_selekcja = true;
            ((dynamic)this).raport_nazwa_rm1 = "za rok " + ((dynamic)this).ToString(((dynamic)this).rokKalc);
            ((dynamic)this).raport_nazwa_rm2 = "";
            // A91 sets the report flags and the title, whose second line is "za rok " followed by
            // rokKalc, and does so before running NAGLOWEK0 and printing its own column headings.
            RunAlgor("NAGLOWEK0");
            // Headings span two rows, p01 and p02, with one string per data column; read top to
            // bottom they give Numer noty, Lp. faktury, NIP, Data noty, Data powrotu and Dotyczy.
            // The seventh query column, rok_fak, has no heading and is never printed.
            DruP("p01","Numer","Lp.    ","NIP","Data","Data   ","Dotyczy");
            DruP("p02","noty ","faktury","   ","noty","powrotu","       ");
        } // A91
        //****************************************************
        public void A92() {
        } // A92
        //****************************************************
        public void A00() {
            // A00 runs the report. An unset checkbox value is first turned into false, because A01
            // tests d_powr_brak as a boolean on every row.
            if(IsEmpty(((dynamic)this).d_powr_brak)) {
                ((dynamic)this).d_powr_brak = false;
            }
            // Registers one label per printed column, p00 to p05, in the same order as t[0] to
            // t[5].
            ColumnHide("p00","Numer noty", true);
            ColumnHide("p01","Lp. faktury", true);
            ColumnHide("p02","NIP", true);
            ColumnHide("p03","Data noty", true);
            ColumnHide("p04","Data powrotu", true);
            ColumnHide("p05","Dotyczy", true);
            ((dynamic)this).p1 = 0;
            ((dynamic)this).raport = "NOTAKORZEST";
            ((dynamic)this).poc_rap = "Początek raportu";
            // Opens the query before the headings are printed; A90 reads WarSelekt and rokKalc at
            // this point.
            A90();
            ((dynamic)this).selekcja = true;
            // selekcja is true only while A91 runs and is reset to false straight after.
            A91();
            ((dynamic)this).selekcja = false;
            // Registers header and footer with the numbers 91 and 92, the same numbers as A91 and
            // the empty A92.
            Header(((dynamic)this).raport, 91);
            Footer(((dynamic)this).raport, 92);
            ((dynamic)this).TOrder=(Tabl(0));
            ((dynamic)this).TKumul=(Tabl(0));
            // TOrder and TKumul both come from Tabl(0), and the rows are passed on under the name
            // t, which A01 indexes.
            SqlSorti("t",TOrder,TKumul);
        } //A00
        //*****************************************************
        public void A01() {
            // When d_powr_brak is set, only rows whose formatted return date t[4] is empty are
            // printed; otherwise every row is printed. This filter runs here for each row, not in
            // A90's SQL, so the skipped rows are still fetched.
            if(((dynamic)this).d_powr_brak) {
                // t[4] is to_char of kor.d_powr, which is null when the note has no return date.
                if(IsEmpty(((dynamic)this).t[4])) {
                    DruP("p03",((dynamic)this).t[0],((dynamic)this).t[1],((dynamic)this).t[2],((dynamic)this).t[3],((dynamic)this).t[4],((dynamic)this).t[5]);
                }
            } else {
                // Six values, t[0] to t[5], go into the six p03 columns; t[6], the year, is left
                // out.
                DruP("p03",((dynamic)this).t[0],((dynamic)this).t[1],((dynamic)this).t[2],((dynamic)this).t[3],((dynamic)this).t[4],((dynamic)this).t[5]);
            }
        } //A01
        //*****************************************************
        public override void Init() {
            // Rows x00 to x04 each get three columns that are 37, 5 and 43 wide, 85 in all, in
            // dark slate gray on white. They differ in alignment and, for x04 only, in the boolean
            // argument, which is set to false.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.GENERAL, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.GENERAL, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.GENERAL, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.LEFT, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.LEFT, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.LEFT, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.CENTER, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.LEFT, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.GENERAL, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.CENTER, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.LEFT, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.CENTER, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.CENTER, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.GENERAL, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.GENERAL, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // p00 repeats the six data widths 5, 7, 11, 8, 8 and 38, 77 in all, in red.
            Rtf("p00", "5X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "38X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // p01 and p02, the heading rows printed by A91, use the same six widths as p03, so the
            // headings line up over the data.
            Rtf("p01", "5X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "38X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "38X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p03 is the data row that A01 prints: number, invoice number and NIP are centred,
            // both dates are left-aligned and the description uses general alignment.
            Rtf("p03", "5X", Fonts.Arial10, Alignment.CENTER, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial10, Alignment.CENTER, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial10, Alignment.CENTER, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial10, Alignment.LEFT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "38X", Fonts.Arial10, Alignment.GENERAL, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rozmiar(0,0);
            SeparatorBeforeFirstColumn("x04",false);
            // Only x01 gets both a top and a bottom border; x04 gets only a bottom one.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // FormatRow names Courier New 12 for the p rows, while their Rtf columns name Arial
            // 10. Among these three rows, p01 differs from p02 and p03 only in FormatRow's first
            // argument.
            FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p01, p02 and p03 each get a top and a bottom border with the same arguments, except
            // p03's top border, whose third argument is 1 instead of 0.
            TopBorder("p01", 0, 6, 0, 3, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 6, 0, 3, System.Drawing.KnownColor.Black);
            TopBorder("p03", 0, 6, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 6, 1, 3, 0, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 6, 1, 3, 0, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 6, 1, 3, 0, System.Drawing.KnownColor.Black);
        }
        //*****************************************************
    } //NOTAKORZEST
} //QualaTro.Report.F1.Zakup

/*
 * Builds a tabular report of penalty and remark entries joined to employee records, with a
 * selection form for filtering and sorting. A99 declares the form fields, A90 assembles the SQL
 * from the chosen sort key and filter text and opens it, and A91 sets the title and prints a
 * two-row column header. A00 registers the columns, zeroes the counters, calls RunAlgor with 90
 * and Header with 91 while selekcja is raised, then passes the row name t to SqlSorti. A01 prints
 * each row and shows the employee cells only on the first row after A02 clears the row counter.
 * Init defines the cell formats and borders that these rows use.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrKary
{
    /// <summary>
    /// The methods share state inherited from ReportBase, such as s1, sort, WarSelekt, p, lp and t,
    /// and rely on it between calls.
    /// </summary>
    public class ZESTAWKN : ReportBase
    {

        #region A90
        /// <summary>
        /// Builds the query in s1 from a template and then opens it. The placeholder word sortuj in
        /// the column list is replaced with a computed column aliased sort, which the ORDER BY
        /// clause uses.
        /// </summary>
        public void A90()
        {
            s1 = @"
            		SELECT
            			nr_prac,
            			nazwisko,
            			imie,
            			rodzaj,
            			d_wpisu,
            			d_zatar,
            			opis,
            			sortuj
            		FROM ka_kary_nagrody kn
            		JOIN ka_perso per ON per.id = kn.id_ka_perso
            		WHERE 1=1
            		ORDER BY sort
            		";
            // Only sort "N" puts the surname first. An empty value, "E" or any other value gives
            // the same number-first key. Example: nr_prac 42 and surname Nowak give "42" padded to
            // six characters followed by "Nowak" padded to sixty, so rows are ordered by that
            // text. PostgreSQL rpad also cuts longer values to the given length.
            if (IsEmpty(sort))
                s1 = s1.Replace("sortuj", "rpad(per.nr_prac::text,6)||rpad(per.nazwisko,60) as sort");
            else if (sort == "E")
                s1 = s1.Replace("sortuj", "rpad(per.nr_prac::text,6)||rpad(per.nazwisko,60) as sort");
            else if (sort == "N")
                s1 = s1.Replace("sortuj", "rpad(per.nazwisko,60)||rpad(per.nr_prac::text,6)  as sort");
            else
                s1 = s1.Replace("sortuj", "rpad(per.nr_prac::text,6)||rpad(per.nazwisko,60) as sort");
            // The filter is placed in front of the always-true 1=1, so the clause becomes WHERE
            // <WarSelekt> AND 1=1. With an empty filter, 1=1 alone keeps the WHERE clause valid.
            // Replace acts on every "WHERE " occurrence, and the template holds only one.
            if (WarSelekt != "")
                s1 = s1.Replace("WHERE ", "WHERE " + WarSelekt + " AND ");

            SqlSetCommand(base.s1);
            SqlOpenQuery(0, null);
        }
        #endregion

        #region A91
        /// <summary>
        /// Sets the report flags and title, blanks both raport_nazwa_rm fields and runs the
        /// NAGLOWEK0 algorithm before printing the column header.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie kar i uwag";
            raport_selekcja = true;

            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0", 0);

            // Each label is split cell by cell across p21 and p22, for example "Data" over
            // "wpisu". The seven cells must stay aligned with the seven cells Init defines for
            // these rows.
            DruP("p21", "Lp.","Numer","Nazwisko i imię","Rodzaj ","Data ","Data    ","Opis" );
            DruP("p22", "   ","     ","               ","       ","wpisu","zatarcia","    " );
        }
        #endregion

        #region A00
        public void A00()
        {
            // Registers the seven p00 to p06 columns with their captions before any query or
            // printing happens.
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Numer", true);
            ColumnHide("p02", "Nazwisko i imię", true);
            ColumnHide("p03", "Rodzaj", true);
            ColumnHide("p04", "Data wpisu", true);
            ColumnHide("p05", "Data zatarcia", true);
            ColumnHide("p06", "Opis", true);

            // p numbers the employee groups and lp counts rows within a group. Both start at zero,
            // so the first group printed gets number 1.
            p = 0;
            lp = 0;
            // selekcja is true only while the RunAlgor and Header calls run. It is cleared before
            // the sort tables are built.
            selekcja = true;
            RunAlgor(raportShort, 90);
            
            Header(raportShort, 91);         
            selekcja = false;

            // Tabl builds TOrder and TKumul from fixed sizes. SqlSorti receives them with the name
            // "t", which is the same name as the row array A01 reads.
            TOrder = Tabl(7);
            TKumul = Tabl(66);

            SqlSorti("t", TOrder, TKumul);
        }
        #endregion

        #region A01

        /// <summary>
        /// Prints one row. When lp reaches 1, p advances and a full p01 line is printed. Later rows
        /// get a p02 line with the first three cells blank. Example: with p at 4 and three rows
        /// before the next reset, the output is one p01 line numbered 5 and two p02 lines, and p
        /// stays 5.
        /// </summary>
        public void A01()
        {
            lp = lp + 1;
            if (lp == 1) {

                p = p + 1;
                // The t indices follow A90's SELECT order. t[0] is nr_prac, and t[1] and t[2] are
                // surname and first name joined with a space. t[3] to t[6] are the type, the two
                // dates and the description.
                DruY("p01", p, t[0], t[1] + " " + t[2], t[3], t[4], t[5], t[6]);


            } else {

                // Only the entry cells repeat, so the number, employee number and name are not
                // printed again for the same group.
                DruP("p02", "", "", "", t[3], t[4], t[5], t[6]);

            }

        }

        #endregion

        #region A02

        public void A02()
        {
            // Zeroing lp makes the next A01 call treat its row as the first of a new group and
            // advance p.
            lp = 0;
        }

        #endregion

        #region A99

        /// <summary>
        /// Declares the selection form with one WARS call per field. Every call takes the shared
        /// length, style and colour variables set above, except where a call passes a literal value
        /// instead.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";

            // A widocznosc of 3 reaches the text and calendar fields. Both combo boxes pass 1 in
            // that position instead.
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

            // The two text filters use nr_prac and nazwisko, the same column names the query in
            // A90 selects.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The sort combo's list yields the values N and E, which A90 tests. Unlike the filter
            // fields, it passes empty strings for the second and third names and passes
            // dropDownStyle 1.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The first calendar uses d_wpis as its first name and d_wpisu for the other two. The
            // second calendar uses d_zatar for all three.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_wpis", "d_wpisu", "d_wpisu", widocznosc, "Data wpisu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_zatar", "d_zatar", "d_zatar", widocznosc, "Data zatarcia", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // The status list returns three columns: v, k and o. This field passes "P" in the
            // equal position, where every other field passes the empty equal variable.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", dropDownStyle, maskEdit, "prac", "prac", "prac", 1, "Status pracownika P Aktywni/A Archiwum", foreColor, backColor1, backColor2, gradientStyle, "", "P", lessThen, greaterThen);

        }

        #endregion

        /// <summary>
        /// Defines cell formats with Rtf, one call per cell in printing order for each row name. It
        /// then sets up the page through Rozmiar, MarginesInit and Skala, and the row layout
        /// through FormatRow, TopBorder and BottomBorder.
        /// </summary>
        public override void Init()
        {
			#region Define  - alignments
			//----- alignment of cells name = "x00"
			Rtf("x00","37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00","5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00","43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			//----- alignment of cells name = "x01"
			Rtf("x01","37X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01","5X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01","43X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			//----- alignment of cells name = "x02"
			Rtf("x02","37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02","5X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02","43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			//----- alignment of cells name = "x03"
			Rtf("x03","37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03","5X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03","43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			//----- alignment of cells name = "x04"
			Rtf("x04","37X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04","5X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04","43X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			//----- alignment of cells name = "p21"
			Rtf("p21","2X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","6X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","31X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","10X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","9X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","32X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			//----- alignment of cells name = "p22"
			Rtf("p22","2X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","6X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","31X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","10X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","32X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			//----- alignment of cells name = "p00"
			Rtf("p00","2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00","6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00","31X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00","10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00","Add.MM.yyyy", Fonts.Arial8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00","Add.MM.yyyy", Fonts.Arial8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00","31X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

			//----- alignment of cells name = "p01"
			Rtf("p01","2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","31X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","Add.MM.yyyy", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","Add.MM.yyyy", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","31Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			//----- alignment of cells name = "P01"
			Rtf("P01","2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01","6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01","31X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01","10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01","Add.MM.yyyy", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01","Add.MM.yyyy", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01","31Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			//----- alignment of cells name = "p02"
			Rtf("p02","2X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","6X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","31X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","Add.MM.yyyy", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","Add.MM.yyyy", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","31X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			#endregion

            // The x01 to x04 rows use three cells each (37X, 5X, 43X), unlike the seven-cell p
            // rows used by A01 and A91.
            Rozmiar(0, 0);
            MarginesInit(1, 5, 5, 2);
            Skala(1, 100);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
            BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
            FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
            // p01, P01, p02, p21 and p22 share every FormatRow argument except the second, which
            // is 1, 0, 4, 2 and 1 respectively.
            FormatRow("p01", 1, 0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("P01", 0, 0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p02", 4, 0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p21", 2, 0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p22", 1, 0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            // Each of these row styles gets identical top and bottom border arguments, so
            // neighbouring header and data rows draw matching lines.
            TopBorder("p01",0,7,0,2,KnownColor.Black);
            BottomBorder("p01",0,7,0,2,0,KnownColor.Black);
            TopBorder("P01",0,7,0,2,KnownColor.Black);
            BottomBorder("P01",0,7,0,2,0,KnownColor.Black);
            TopBorder("p02",0,7,0,2,KnownColor.Black);
            BottomBorder("p02",0,7,0,2,0,KnownColor.Black);
            TopBorder("p21",0,7,0,2,KnownColor.Black);
            BottomBorder("p21",0,7,0,2,0,KnownColor.Black);
            TopBorder("p22",0,7,0,2,KnownColor.Black);
            BottomBorder("p22",0,7,0,2,0,KnownColor.Black);
        }
    }
}

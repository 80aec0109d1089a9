/*
 * Builds a stock listing for one year from the month-0 quantity and value of each mg_kmg row, per
 * warehouse, index and price. A90 runs the query, A91 prints the headings, and A00 sorts the
 * result into t and sets the column formats. A01 prints one line per row. It adds that row's
 * quantity and value into three DTV buckets keyed by warehouse, by index-and-price and by index
 * alone, and keeps the keys in mg, tw and tw1. A02 prints an index subtotal and clears the index
 * buckets, A03 prints a warehouse total and feeds it into the grand total that A04 prints. A99
 * declares the magazyn and indek filters and a year picker, and Init lays out the columns and
 * borders of every row type.
 */
using System.Drawing;
using QualaTro;

using QualaTro.Algor;

namespace QualaTro.Report.M1.Mg01
{
    /// <summary>
    /// The class is not partial and declares no fields, so every field used here (s1, t, mg, tw,
    /// tw1, ta, tb, k1 and the raport_ flags) comes from ReportBase and is shared by all the
    /// methods below.
    /// </summary>
    public class MGBILANSO: ReportBase
    {
        /// <summary>
        /// The query returns nine columns in this order: magazyn, warehouse nazwa, indek, jmiar,
        /// item nazwa, cena0, bo_ilosc, bo_wartosc and sort. A01 reads t[0] to t[7] in the same
        /// order, so reordering the SELECT list shifts every index used there.
        /// </summary>
        public void A90() {
        // Only the mc = 0 rows of mg_kmg_mc are read. Because that test sits in WHERE, an mg_kmg
        // row with no mg_kmg_mc row yields NULL there and is dropped despite the LEFT JOIN. The
        // sort key pads magazyn to 4, indek to 20 and cena0 as text to 13 characters, and rpad
        // also cuts longer values to those lengths. Ordering therefore runs by warehouse, then
        // index, then price. Prices compare as text, so 10.00 sorts before 9.00.
        s1 = @"
            	SELECT mag.magazyn,
            		  mag.nazwa,
            		  slin.indek,
             	       jm.jmiar,
            		  slin.nazwa,
            		  kmg.cena0,
            	       kmgmc.mc_przychody_ilosc AS bo_ilosc,
                        kmgmc.mc_przychody_wartosc AS bo_wartosc,
            		  rpad(mag.magazyn,4,' ')||rpad(slin.indek,20,' ')||rpad(kmg.cena0::text,13,' ') as sort
            	FROM mg_kmg kmg
            	LEFT JOIN mg_kmg_mc kmgmc ON kmgmc.id_mg_kmg = kmg.id
            	LEFT JOIN mg_slin slin ON kmg.id_mg_slin = slin.id
            	LEFT JOIN mg_magazyny mag ON kmg.id_mg_magazyny = mag.id
            	LEFT JOIN mg_jmiar jm ON jm.id = slin.id_mg_jmiar
            	WHERE kmg.rok=:rokKalc AND kmgmc.mc = 0 and kmg.ksiegi=:ksiegi
            	ORDER BY sort
            	";
        // A non-empty WarSelekt is spliced in right after the query's only WHERE and joined with
        // AND, so the user's condition runs alongside the year, month and ksiegi tests. Its column
        // names must use the aliases defined in this query (kmg, kmgmc, slin, mag, jm).
        if (WarSelekt != "") s1 = Replace(s1,"WHERE","WHERE "+WarSelekt+" AND ");
        SqlSetCommand(s1);
            // The names given here must match the :rokKalc and :ksiegi placeholders in s1. The
            // ksiegi placeholder is bound from the field ksiegic.
            SqlAddParameter("rokKalc", rokKalc);
            SqlAddParameter("ksiegi", ksiegic);
            // The query is opened only after both parameters are bound.
            SqlOpenQuery(0,null);
        }
        /// <summary>
        /// Sets the page flags and the report title. The second title line is the year from rokKalc
        /// followed by " r.". It then runs NAGLOWEK0 and prints the two heading rows of the table.
        /// </summary>
        public void A91() {
        		// specyfikacja nagłówków i stop //
        		raport_strona = true;
        		raport_move = true;
        		raport_nazwa = "Bilans otwarcia";
        		raport_selekcja = true;
        		raport_nazwa_rm1 = ToString(rokKalc) + " r.";
        		raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0",0);
            // Each heading is split over p21 and p22 in seven columns, the same seven that A01
            // writes with DruY. "Stan" on the first line stands over both the ilość and wartość
            // columns of the second line.
            DruP("p21","Mg","Indeks","Jedn.","Nazwa","Cena","      ","Stan   ");
            DruP("p22","  ","      ","miar.","     ","     ","ilość","wartość");
        }
        /// <summary>
        /// Prepares the report. It names the seven columns, runs the selection step, sorts the
        /// query result and sets the number formats. ColumnHide is called for p00 to p06 with
        /// labels in the same order as the detail columns printed by A01.
        /// </summary>
        public void A00() {
        		ColumnHide("p00","Mg",true);
        		ColumnHide("p01","Indeks",true);
        		ColumnHide("p02","Jednostka miary",true);
        		ColumnHide("p03","Nazwa",true);
        		ColumnHide("p04","Cena",true);
        		ColumnHide("p05","Stan - ilość",true);
        		ColumnHide("p06","Stan - wartość",true);
        			// selekcja is true only while RunAlgor is called with raportShort and 90 and
        			// Header with 91, the numbers of A90 and A91. It is set back to false before
        			// sorting.
        			selekcja = true;
        			RunAlgor(raportShort,90);
        			Header(raportShort,91);
        			selekcja = false;
        		// SqlSorti is given the name "t", TOrder and TKumul. The 8 in TOrder is the
        		// position of the sort column in A90's SELECT list, and TKumul is built from 24, 4
        		// and 0.
        		TOrder = Tabl(8);
        		TKumul = Tabl(24,4,0);
        		SqlSorti("t",TOrder,TKumul);
        		////// ten sam format //
        		FormatDot("p01",5,-2);
        		FormatDot("p02",5,-2);
        		FormatDot("p03",5,-2);
        		FormatDot("p01",4,-2);
        		FormatDot("p02",4,-2);
        		FormatDot("p03",4,-2);
        	}                                                                
        /// <summary>
        /// Handles one sorted row of t. It prints it as a p01 line, leaving out t[1], the warehouse
        /// nazwa, and records the keys that A02 and A03 read later.
        /// </summary>
        public void A01() {
        	        DruY("p01",t[0],t[2],t[3],t[4],t[5],t[6],t[7]);
        		// mg joins the warehouse code and name with a space. For example, code M1 and name
        		// Main give "M1 Main". A03 uses it both as a lookup key and in the printed label.
        		mg = t[0]+" "+t[1];
        		// tw appends the price text to the index, so index A100 at price 2.5 and at price
        		// 3 gives two different tw keys. tw1 holds the index alone, so both of those rows
        		// share one tw1 key.
        		tw = t[2]+ToString(t[5]);
        		tw1 = t[2];
        	        // Each call passes quantity t[6] and value t[7] under a key in one of three
        	        // buckets: magazyn per warehouse, towar per index-and-price, and towar1 per
        	        // index. A02 reads towar and towar1, and A03 reads magazyn.
        	        DTVAdd("magazyn",mg,t[6],t[7]);
        	        DTVAdd("towar",tw,t[6],t[7]);
        	        DTVAdd("towar1",tw1,t[6],t[7]);
        	}
        /// <summary>
        /// Works on the tw and tw1 left by the most recent A01 call, so it has to follow the A01
        /// calls of the index it closes.
        /// </summary>
        public void A02() {
        		k1 = DTVCount("towar",tw);
        		// The p02 subtotal line is printed only when DTVCount for tw in towar returns more
        		// than one. It is skipped otherwise.
        		if (k1 > 1) {
                        	var row = DTVTabl("towar1",tw1);
                        	        // Only the last two columns are filled, using positions 2 and
                        	        // 3 of the towar1 row for tw1, which carry the quantity and
                        	        // value passed to DTVAdd. The other columns are blank.
                        	        DruP("p02"," "," "," "," "," ",row[2],row[3]);
                            }
        	        // Both index buckets are removed after every call, printed or not, so lookups
        	        // for the next index start from empty buckets instead of this index's entries.
        	        DTVRemove("towar");
        	        DTVRemove("towar1");
        	}
        /// <summary>
        /// Reads the magazyn bucket for the current mg and takes quantity and value from positions
        /// 2 and 3, the same positions A02 uses. It copies them into bilans under the single key bo
        /// and prints them as the warehouse total.
        /// </summary>
        public void A03() {
        		ta=DTVTabl("magazyn",mg);
        	        DTVAdd("bilans","bo",ta[2],ta[3]);
        	        // The label "Magazyn " plus mg goes in the fourth column, which p03 aligns to
        	        // the right in Init, so it sits next to the totals.
        	        DruP("p03"," "," "," ",""+"Magazyn "+mg," ",ta[2],ta[3]);
        	}
        /// <summary>
        /// Prints the bilans entry bo as the "Łącznie" line. A03 is the only method that adds to
        /// that entry, once per warehouse.
        /// </summary>
        public void A04() {
        		tb=DTVTabl("bilans","bo");
        		DruP("p03"," "," "," ",""+"Łącznie "," ",tb[2],tb[3]);
        	}
        /// <summary>
        /// Resets the shared field properties and declares two text filters: magazyn on column
        /// mag.magazyn and indek on column slin.indek. These column names use the same aliases as
        /// A90's query. ComboRok(true) adds the year choice.
        /// </summary>
        public void A99() {
        	        choiceList = "";
        	        dropDownStyle = 0;
        	        maskEdit = "";
        	        widocznosc = 3;
        	        varName = "";
        	        fieldName = "";
        	        parName = "";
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
            // The three literal strings take the places of varName, fieldName and parName, which
            // are cleared to empty above. The middle one is the SQL column the filter refers to.
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"magazyn","mag.magazyn","magazyn",widocznosc,"Magazyn",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"indek","slin.indek","indek",widocznosc,"Indeks",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            ComboRok(true);
        	}
        /// <summary>
        /// Defines each row type by name. One Rtf call per column, in column order, gives the width
        /// code or number mask, font, alignment, a flag and three colours. Scaling, row spacing and
        /// borders follow.
        /// </summary>
        public override void Init() {
            #region "Rtf"
                // The x00 rows have three columns, 37X, 5X and 43X, in CourierNew10. x01 to x04
                // repeat the same widths with their own alignments, and x04 also turns the flag
                // off.
                Rtf("x00","37X", Fonts.CourierNew10,
                    Alignment.VCenter|Alignment.Left,
                    true,
                    KnownColor.DarkSlateGray, // fColor
                    KnownColor.DarkSlateGray, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("x00","5X", Fonts.CourierNew10,
                    Alignment.VCenter|Alignment.Left,
                    true,
                    KnownColor.DarkSlateGray, // fColor
                    KnownColor.DarkSlateGray, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("x00","43X", Fonts.CourierNew10,
                    Alignment.VCenter|Alignment.Left,
                    true,
                    KnownColor.DarkSlateGray, // fColor
                    KnownColor.DarkSlateGray, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("x01","37X", Fonts.CourierNew10,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.DarkSlateGray, // fColor
                    KnownColor.DarkSlateGray, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("x01","5X", Fonts.CourierNew10,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.DarkSlateGray, // fColor
                    KnownColor.DarkSlateGray, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("x01","43X", Fonts.CourierNew10,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.DarkSlateGray, // fColor
                    KnownColor.DarkSlateGray, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("x02","37X", Fonts.CourierNew10,
                    Alignment.VCenter|Alignment.Right,
                    true,
                    KnownColor.DarkSlateGray, // fColor
                    KnownColor.DarkSlateGray, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("x02","5X", Fonts.CourierNew10,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.DarkSlateGray, // fColor
                    KnownColor.DarkSlateGray, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("x02","43X", Fonts.CourierNew10,
                    Alignment.VCenter|Alignment.Left,
                    true,
                    KnownColor.DarkSlateGray, // fColor
                    KnownColor.DarkSlateGray, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("x03","37X", Fonts.CourierNew10,
                    Alignment.VCenter|Alignment.Right,
                    true,
                    KnownColor.DarkSlateGray, // fColor
                    KnownColor.DarkSlateGray, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("x03","5X", Fonts.CourierNew10,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.DarkSlateGray, // fColor
                    KnownColor.DarkSlateGray, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("x03","43X", Fonts.CourierNew10,
                    Alignment.VCenter|Alignment.Right,
                    true,
                    KnownColor.DarkSlateGray, // fColor
                    KnownColor.DarkSlateGray, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("x04","37X", Fonts.CourierNew10,
                    Alignment.VCenter|Alignment.Right,
                    false,
                    KnownColor.DarkSlateGray, // fColor
                    KnownColor.DarkSlateGray, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("x04","5X", Fonts.CourierNew10,
                    Alignment.VCenter|Alignment.Left,
                    false,
                    KnownColor.DarkSlateGray, // fColor
                    KnownColor.DarkSlateGray, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("x04","43X", Fonts.CourierNew10,
                    Alignment.VCenter|Alignment.Left,
                    false,
                    KnownColor.DarkSlateGray, // fColor
                    KnownColor.DarkSlateGray, // bColor1
                    KnownColor.White);   // bColor2
                // p21 and p22, the two heading rows, have seven columns of widths 4, 19, 4, 40,
                // 12, 12 and 13 in Arial8. p21's sixth column passes false and its seventh is
                // left-aligned, while every p22 column is centered with true.
                Rtf("p21","4X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p21","19X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p21","4X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p21","40X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p21","12X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p21","12X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    false,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p21","13X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Left,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p22","4X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p22","19X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p22","4X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p22","40X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p22","12X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p22","12X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p22","13X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                // p00 and P00 are red. Their first four columns use the same width codes as the
                // headings, and the last three use runs of 12, 12 and 13 '#' characters, matching
                // the heading widths of 12, 12 and 13.
                Rtf("p00","4X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Red, // fColor
                    KnownColor.Red, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p00","19X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Red, // fColor
                    KnownColor.Red, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p00","4X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Red, // fColor
                    KnownColor.Red, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p00","40X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Red, // fColor
                    KnownColor.Red, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p00","############", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Red, // fColor
                    KnownColor.Red, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p00","############", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Red, // fColor
                    KnownColor.Red, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p00","#############", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Red, // fColor
                    KnownColor.Red, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("P00","4X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Red, // fColor
                    KnownColor.Red, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("P00","19X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Red, // fColor
                    KnownColor.Red, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("P00","4X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Red, // fColor
                    KnownColor.Red, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("P00","40X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Red, // fColor
                    KnownColor.Red, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("P00","############", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Red, // fColor
                    KnownColor.Red, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("P00","############", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Red, // fColor
                    KnownColor.Red, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("P00","#############", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Center,
                    true,
                    KnownColor.Red, // fColor
                    KnownColor.Red, // bColor1
                    KnownColor.White);   // bColor2
                // p01 is the detail row written by A01, in DruY's order: magazyn, indek, unit, a
                // 40Y name column, then price, quantity and value. P01 below repeats the same
                // layout.
                Rtf("p01","4X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Left,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p01","19X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Left,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p01","4X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Left,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p01","40Y", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Left,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                // The price and quantity masks group thousands with literal spaces and show four
                // decimals, plus a fifth only when it is not zero.
                Rtf("p01","######## ### ##0.0000#", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Right,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p01","######## ### ##0.0000#", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Right,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                // The sections inside the braces follow the positive;negative;zero layout. Read as
                // a .NET custom format with a point as decimal separator, 1234567.5 shows as 1 234
                // 567.50. The zero section '#' leaves a zero value blank in p01 and P01, while p02
                // and p03 use '0'.
                Rtf("p01","{######### ### ##0.00;-######### ### ##0.00;#}", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Right,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("P01","4X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Left,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("P01","19X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Left,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("P01","4X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Left,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("P01","40Y", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Left,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("P01","######## ### ##0.0000#", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Right,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("P01","######## ### ##0.0000#", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Right,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("P01","{######### ### ##0.00;-######### ### ##0.00;#}", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Right,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                // p02 is the index subtotal row. Its first four columns pass false and are blank
                // in A02. The fifth is a 19X text column where p01 has the price mask, and the
                // last two carry the quantity and value masks.
                Rtf("p02","4X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Left,
                    false,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p02","18X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Left,
                    false,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p02","4X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Left,
                    false,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p02","40X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Left,
                    false,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p02","19X", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Left,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p02","######## ### ##0.0000#", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Right,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p02","{######### ### ##0.00;-######### ### ##0.00;0}", Fonts.Arial8,
                    Alignment.VCenter|Alignment.Right,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                // p03 has the same shape as p02 in Arial8Bold and serves both the warehouse and
                // the "Łącznie" totals. Its fourth column is right-aligned for the label.
                Rtf("p03","4X", Fonts.Arial8Bold,
                    Alignment.VCenter|Alignment.Left,
                    false,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p03","18X", Fonts.Arial8Bold,
                    Alignment.VCenter|Alignment.Left,
                    false,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p03","4X", Fonts.Arial8Bold,
                    Alignment.VCenter|Alignment.Left,
                    false,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p03","40X", Fonts.Arial8Bold,
                    Alignment.VCenter|Alignment.Right,
                    false,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p03","19X", Fonts.Arial8Bold,
                    Alignment.VCenter|Alignment.Left,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p03","######## ### ##0.0000#", Fonts.Arial8Bold,
                    Alignment.VCenter|Alignment.Right,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
                Rtf("p03","{######### ### ##0.00;-######### ### ##0.00;0}", Fonts.Arial8Bold,
                    Alignment.VCenter|Alignment.Right,
                    true,
                    KnownColor.Black, // fColor
                    KnownColor.Black, // bColor1
                    KnownColor.White);   // bColor2
            #endregion
            Skala(100, 100);
            // The separator before the first column is turned off only for x04.
            SeparatorBeforeFirstColumn("x04", false);

            #region "FormatRow"
                // FormatRow takes five numbers, a font and a colour for each row type. The first
                // number is 2 for p21, 1 for p22, p01, p02 and p03, and 0 for P01. Only x01 and
                // x04 get their own borders in this block.
                FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10,
                    KnownColor.DarkSlateGray);
                TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
                BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
                FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10,
                    KnownColor.DarkSlateGray);
                FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10,
                    KnownColor.DarkSlateGray);
                FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10,
                    KnownColor.DarkSlateGray);
                BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
                FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12,
                    KnownColor.Black);
                FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12,
                    KnownColor.Black);
                FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12,
                    KnownColor.Black);
                FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12,
                    KnownColor.Black);
                FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12,
                    KnownColor.Black);
                FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12,
                    KnownColor.Black);
            #endregion
            // Of the border calls below, p21's top and the bottoms of p22, p01, P01, p02 and p03
            // pass 7 as their second number. p21's bottom and the remaining tops pass 0.
            TopBorder("p21", 0, 7, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 7, 0, 2, 0, KnownColor.Black);
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 7, 0, 2, 0, KnownColor.Black);
            TopBorder("P01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("P01", 0, 7, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 7, 0, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 7, 0, 2, 0, KnownColor.Black);
        }
    }
}

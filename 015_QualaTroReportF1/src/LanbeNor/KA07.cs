/*
 * Produces a tabular report titled Wzornik księgowy: ten columns read by a query are printed as
 * numbered rows under a two-line caption, followed by a legend of the fields. A00 drives the run.
 * It resets the row counter and opens the query through A90, then prints the caption once through
 * A91 while selekcja is raised. It then registers header and footer ids 91 and 92 and hands the
 * result to SqlSorti. A01 prints one data row from the shared array t and advances the counter p1,
 * A02 prints the legend, and Init declares the named row formats that every DruP call here refers
 * to.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.LanbeNor
{
    public class KA07 : ReportBase
    {
        /// <summary>
        /// Stores the query text in the inherited field s1 and opens it. The ten selected columns
        /// are the values A01 later reads as t[0] through t[9] in the same order, so reordering the
        /// select list reorders the printed columns. The FROM clause names the token :select rather
        /// than a table.
        /// </summary>
        public void A90()
        {
            s1 = @"
                select
            	        xxx.sdspr,
            	        xxx.opspr,
            	        xxx.kospr,
            	        xxx.lporz,
            	        xxx.opwzo,
            	        xxx.kowzo,
            	        xxx.koksi,
            	        xxx.opksi,
            	        xxx.prksi,
            	        xxx.infor
            	from :select
            ";
            SqlSetCommand(s1);

            SqlOpenQuery();
        }

        /// <summary>
        /// Prints the report caption. It sets the inherited raport_* flags and title, runs the
        /// NAGLOWEK1 algorithm, prints the p07 banner with pocz_rap, moves the line position, and
        /// prints the two caption rows p01 and p02.
        /// </summary>
        public void A91()
        {
	        raport_strona = true;
	        raport_move = true;
	        raport_nazwa = "Wzornik księgowy";
	        raport_selekcja = true;
	        raport_nazwa_rm1 = "";
	        raport_nazwa_rm2 = "";

	        RunAlgor("NAGLOWEK1");

	        // pocz_rap holds Początek raportu only during the direct call from A00; A00 clears it
	        // right after, so any later run of this method prints an empty banner cell.
	        DruP("p07",pocz_rap);
	        LineMove(1,2);

	        // Eleven captions, one per cell defined for p01 in Init: Lp. for the row number, then
	        // one for each of the ten query columns.
	        DruP("p01","Lp.","Symbol","Operacja","Konto","LPORZ","OPWZO"," KOWZO","KOKSI","OPKSI","Procent","Informacje");
	        // Supplies the second word of the two-word captions (Symbol dowodu, Informacje
	        // dodatkowe) and a blank for every other cell, keeping the eleven-cell count.
	        DruP("p02"," ","dowodu"," "," "," "," "," "," "," "," ","dodatkowe");
        }

        /// <summary>
        /// Prints the p08 closing banner with kon_rap. A00 leaves that as a single space until its
        /// last step sets Koniec raportu, so a call made before A00 finishes prints the blank
        /// value.
        /// </summary>
        public void A92()
        {
            DruP("p08", kon_rap);
        }
        /// <summary>
        /// Entry sequence of the report. Order matters: p1, pocz_rap and selekcja are all set here
        /// before A91 and A01 read them, and kon_rap is changed only at the very end.
        /// </summary>
        public void A00()
        {
	        // Row counter starts at 1, so the first data row printed by A01 is numbered 1.
	        p1 = 1;

	        pocz_rap ="Początek raportu";
	        kon_rap =" ";
	        raport ="KA07";

	        A90();

            // selekcja is true only for this one direct call of A91 and is reset to false as soon
            // as it returns.
            selekcja = true;
            A91();
            selekcja = false;

	        // The ids 91 and 92 match the names A91 and A92, the caption and closing methods of
	        // this class.
	        Header(raport,91);
            Footer(raport, 92);

	        pocz_rap ="";
            // TOrder and TKumul are each built by Tabl(0) and passed with the name t to SqlSorti;
            // A01 reads its row values from that same array t.
            TOrder = Tabl(0);
	        TKumul = Tabl(0);

            SqlSorti("t",TOrder,TKumul);

	        // Set last, so only A92 calls made after A00 completes print Koniec raportu.
	        kon_rap ="Koniec raportu";
        }
        /// <summary>
        /// Prints one data row in format p03: the running number p1 in the first cell and t[0] to
        /// t[9] in the next ten, matching p03's eleven cells. Example: the third call prints 3 and
        /// leaves p1 at 4.
        /// </summary>
        public void A01()
        {
            DruP("p03", p1, t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9]);
            p1 += 1;
        }

        /// <summary>
        /// Prints the legend that explains the report columns. The numbered entries 1 to 8 follow
        /// the caption order from Symbol to Procent, and KOKSI, Informacje and Lp. get no numbered
        /// entry.
        /// </summary>
        public void A02()
        {
	        LineMin(1,"p03");
	        LineMinAdd(12,"l01");
	        LineMove(1,10);

            // l01 rows pass a single text; l02 rows pass a blank first cell and the note in the
            // second, and Init gives l02 red colors, so the Uwaga notes stand out.
            DruP("l01", "Opis pól:");
            DruP("l01", "1. Symbol dowodu - symbol dowodu księgowego na jaki ma działać wzornik");
            DruP("l01", "2. Operacja - operacja księgowa na którą ma działać wzornik");
            DruP("l01", "3. Konto - konto księgowe na które ma działać wzornik");
            DruP("l02", " ", "Uwaga- Wzornik działa na rekordy spełniające wszystkie trzy powyższe pkt.");
            DruP("l01", "4. Lporz - liczba porządkowa - w takiej kolejności będą następowały księgowania");
            DruP("l01", "5. OPWZO - przepis na kwotę:");
            DruP("l02", " ", "Uwaga- kwota sumowana jest z rekordów których konta sa równe polu KOWZO ( kropka . zastepuje pojedynczy znak np 2.1 )");
            DruP("l01", "6. KOWZO - przepis na konto:");
            DruP("l01", "a) KASABANK - oznaczas konto kasy/lub banku (w przypadku gdy pole KOWZO nie jest równe KASABANK przepis uwzględnia pole KOKSI)");
            DruP("l01", "7. OPKSI - strona operacji księgowej po której nastąpi zaksięgowanie");
            DruP("l01", "8. Procent - procent z wyliczonej kwoty z pkt. 5");
            DruP("l02", " ", "Uwaga- W przypadku wybrania w pkt. 5 wartości 'Kwota vat (vv)' procent stanowił będzie stawkę VAT z bież. rekordu ");
        }

        /// <summary>
        /// Declares the named row formats used by DruP. The Rtf calls for one format name list its
        /// cells in column order, giving three cells to x00–x04 and to p07/p08, eleven to p00–p04
        /// and two to l00–l02.
        /// </summary>
        public override void Init()
        {
            // x00 to x04 are three-cell formats of widths 37, 5 and 43 in CourierNew10 and
            // DarkSlateGray. They differ only in per-cell alignment and, for x04, in the boolean
            // argument being false instead of true.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p00 repeats the eleven widths of the other p formats, but its first cell passes
            // false for the boolean and its alignment mix differs from p01.
            Rtf("p00", "4X", Fonts.Arial9, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "24X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "26X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 and p02 are left-aligned in every cell. The widths 4+7+8+24+6+12+12+12+10+6+26
            // sum to 127, the same in p00 to p04, so caption and data columns line up.
            Rtf("p01", "4X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "24X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "26X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "4X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "24X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "26X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 and p04 differ from p01 and p02 only by centering the 24X cell, the fourth one,
            // which holds the Konto column. Changing a width here without doing the same in p01
            // and p02 would shift data away from its caption.
            Rtf("p03", "4X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "24X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "26X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "4X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "8X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "24X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "6X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "12X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "12X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "12X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "6X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "26X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p07 and p08 are identical three-cell banners in CadetBlue with widths 10, 1 and 18.
            // A91 and A92 each pass one value, which lands in the first cell.
            Rtf("p07", "10X", Fonts.Arial9, Alignment.MiddleCenter, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "1X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "18X", Fonts.Arial9, Alignment.TopLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p08", "10X", Fonts.Arial9, Alignment.MiddleCenter, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "1X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "18X", Fonts.Arial9, Alignment.TopLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            // l00 to l02 are two-cell formats of widths 4 and 31. Only l02 uses red, which marks
            // the Uwaga notes printed in A02.
            Rtf("l00", "4X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("l00", "31X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("l01", "4X", Fonts.Arial9, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("l01", "31X", Fonts.Arial9, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("l02", "4X", Fonts.Arial9, Alignment.MiddleCenter, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("l02", "31X", Fonts.Arial9, Alignment.MiddleCenter, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Orientacja(true);
            // Separators before the first column are switched off for x04, the banners p07 and
            // p08, and the legend formats l01 and l02, but not for p01 to p04 or l00.
            SeparatorBeforeFirstColumn("x04",false);

            // x01 gets both a top and a bottom border, while x04 gets only the bottom one, with
            // the same arguments as x01's.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            SeparatorBeforeFirstColumn("p07", false);
            SeparatorBeforeFirstColumn("p08", false);

            SeparatorBeforeFirstColumn("l01", false);
            SeparatorBeforeFirstColumn("l02", false);

            // l01 and p01 to p04 pass CourierNew12 to FormatRow, while their cells were declared
            // with Arial9 in the Rtf calls above.
            FormatRow("l01", 0, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);

            // p01 differs from p02 to p04 only in the first FormatRow argument, 2 instead of 1.
            // The top and bottom borders are identical for all four, so caption and data rows
            // share the same frame.
            FormatRow("p01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 11, 0, 3, KnownColor.Black);
            BottomBorder("p01", 0, 11, 0, 3, 0, KnownColor.Black);

            FormatRow("p02", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 11, 0, 3, KnownColor.Black);
            BottomBorder("p02", 0, 11, 0, 3, 0, KnownColor.Black);

            FormatRow("p03", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 11, 0, 3, KnownColor.Black);
            BottomBorder("p03", 0, 11, 0, 3, 0, KnownColor.Black);

            FormatRow("p04", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p04", 0, 11, 0, 3, KnownColor.Black);
            BottomBorder("p04", 0, 11, 0, 3, 0, KnownColor.Black);
        }
    }
}

/*
 * Prints the HR dictionary report: each dictionary appears as a bold line, followed by its
 * positions. A00 sets the report name and runs the query in A90. It then passes the name to Header
 * and gives SqlSorti the name "t", which is the row array A01 reads by index. A91 sets the report
 * flags and title and writes the two-line column header. Init defines the four-cell layouts that
 * the DruP calls in A91 and A01 fill in.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrSlowniki
{
    public class BHS07DRU : ReportBase
    {

        public void A90()
        {
            // The query joins every dictionary with each of its positions. It adds one extra row
            // per dictionary whose position code is the marker '%%%', with an empty description
            // and false status. The outer ORDER BY kods, pkods keeps all rows of one dictionary
            // together, and the inner ORDER BY does not fix the final order.
            s1 =
                @"SELECT
            		kods,
            		opis,
            		status,
            		coalesce(pkods,''),
            		popis,
            		pstatus
            	   FROM (
                   		(SELECT
            					sl.kods,
            					sl.opis,
            					sl.status,
            				    poz.kods as pkods,
            					poz.opis as popis,
            					poz.status as pstatus
                   		 FROM ka_slownik sl
            		     JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id 
                         ORDER BY sl.kods)
                         UNION ALL
            			 (SELECT
            					sl.kods,
            					sl.opis,
            					sl.status,
            					'%%%' as pkods,
            					'' as popis,
            					false as pstatus
                      	FROM ka_slownik sl)
            			)aa
                   ORDER BY kods, pkods";
            SqlSetCommand(s1);
            SqlOpenQuery(0, null);
        }
        public void A91()
        {
            raport_strona = true; raport_move = true; raport_nazwa = "Słownik kadrowy"; raport_selekcja = true;
            raport_nazwa_rm1 = ""; raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0", 0);

            // The column titles are split over two rows, so "Kod słownika" reads down the first
            // cell. Each call passes four texts, one for each cell of the layout defined in Init.
            DruP("p21", "Kod     ", "Kod pozycji", "Opis", "Status");
            DruP("p22", "słownika", "           ", "    ", "      ");
        }
        public void A00()
        {
            // Set before A90 and Header, which receives this name.
            raport = "BHS07DRU";
            A90();
            Header(raport, 91);
            // TOrder and TKumul are both built by Tabl(0) and handed to SqlSorti together with
            // "t".
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
        // sekcja szczegolowa
        public void A01()
        {
            // t holds the six query columns in order: kods, opis, status, pkods, popis, pstatus.
            // For example, a dictionary with two positions yields three rows: one marker row,
            // printed here as the dictionary line, and two position rows that take the else
            // branch.
            if (t[3] == "%%%")
            {
                // The p01 cells are 10X, 14X, 46X and 7X, the same widths as p02.
                // The header line's description therefore starts in line with the entry rows.
                DruP("p01", t[0], "", t[1], t[2]);
            }
            else
            {
                // The first cell stays empty, so the position code appears in the second column,
                // indented under its dictionary's code.
                DruP("p02", "", t[3], t[4], t[5]);
            }
        } // koniec A01
        // definicje formatu RTF
        public override void Init()
        {
            // Every row style has four cells, 10X, 14X, 46X and 7X, in the order DruP fills them.
            // In each style the last cell, the status, is right-aligned.
            Rtf("p21","10X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21","14X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21","46X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21","7X", Fonts.CourierNew10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            
            Rtf("p22","10X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22","14X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22","46X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22","7X", Fonts.CourierNew10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            
            // p00 repeats the header widths in red text.
            Rtf("p00","10X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00","14X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00","46X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00","7X", Fonts.CourierNew10, Alignment.right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // The dictionary line uses the bold font and left-aligns its second cell, while the
            // position line p02 centres it.
            Rtf("p01","10X", Fonts.CourierNew10Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            Rtf("p01","14X", Fonts.CourierNew10Bold, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01","46X", Fonts.CourierNew10Bold, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01","7X", Fonts.CourierNew10Bold, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02","10X", Fonts.CourierNew10, Alignment.center, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            Rtf("p02","14X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02","46X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02","7X", Fonts.CourierNew10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // Row-level settings are applied per style after its cells are defined. The header
            // rows pass 2 and 1 as the first number, and the detail rows pass 4.
            FormatRow("p21", 2, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 4, 0, 0, KnownColor.Black);
            BottomBorder("p21", 0, 4, 0, 0, 0, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p22", 0, 4, 0, 0, KnownColor.Black);
            BottomBorder("p22", 0, 4, 0, 0, 0, KnownColor.Black);


            FormatRow("p01", 4, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 4, 0, 0, KnownColor.Black);
            BottomBorder("p01", 0, 4, 0, 0, 0, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 4, 0, 0, KnownColor.Black);
            BottomBorder("p02", 0, 4, 0, 0, 0, KnownColor.Black);
        } // koniec Init
    } // koniec BHS07DRU
} // koniec namespace

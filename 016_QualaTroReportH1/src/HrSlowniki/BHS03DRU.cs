/*
 * Produces a numbered listing of rows holding szczebel, zakres_od, zakres_do and a status flag,
 * printed under a five-caption header row. A00 resets the row counter p1 and names the report,
 * then hands 90 to RunAlgor and 91 to Header. A90 sets the query text and opens it, and A91 sets
 * the report flags and title and prints the caption row. A01 turns each row's status into "T" or
 * "F" and prints it with the next number, and Init declares the cells, fonts, colours and borders
 * of the named row formats that DruP prints with.
 */
using System.Drawing;

namespace QualaTro.Report.H1.HrSlowniki
{
    public class BHS03DRU : QualaTro.Algor.ReportBase
    {
        public void A90()
        {
            // COALESCE maps a NULL status to false, so a missing status is printed as "F" by A01;
            // the query sorts by szczebel.
            s1 = @" SELECT szczebel,
            			   zakres_od,
            			   zakres_do,
            			   coalesce(status,false)
                    FROM :select
            	    ORDER BY szczebel";

            // The command text has to be set before query 0 is opened on the next line.
            SqlSetCommand(s1);
            SqlOpenQuery(0);
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Wykaz stawek dodatku funkcyjnego";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0");
            // The five captions match the five p21 cells declared in Init and the five values A01
            // passes for each p01 row.
            DruP("p21", "Lp.", "Szczebel", "Procent od", "Procent do", "Status");
        }

        public void A00()
        {
            // p1 holds the Lp. value, so it is reset here before any row is printed, and the first
            // row gets 1.
            p1 = 1;
            raport = "BHS03DRU";

            RunAlgor(raport, 90);
            Header(raport, 91);
            tp = Tabl(2, 3, 4);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }

        public void A01()
        {
            // Any value other than true falls to "F". The string overwrites t[3] itself, so this
            // step must run before the DruP call that prints it.
            if (t[3] == true)
                t[3] = "T";
            else
                t[3] = "F";

            DruP("p01", p1, t[0], t[1], t[2], t[3]);
            // Incremented only after printing, so successive A01 calls number rows 1, 2, 3 and so
            // on.
            p1 += 1;
        }

        public override void Init()
        {
            // x00 to x04 each get three cells, 37X, 5X and 43X, that differ in alignment; only x04
            // passes false as the last flag.
            Rtf("x00", "37X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, true);
            Rtf("x00", "5X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, true);
            Rtf("x00", "43X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, true);
            Rtf("x01", "37X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true);
            Rtf("x01", "5X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true);
            Rtf("x01", "43X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true);
            Rtf("x02", "37X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, true);
            Rtf("x02", "5X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true);
            Rtf("x02", "43X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, true);
            Rtf("x03", "37X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, true);
            Rtf("x03", "5X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true);
            Rtf("x03", "43X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, true);
            Rtf("x04", "37X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, false);
            Rtf("x04", "5X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, false);
            Rtf("x04", "43X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, false);
            // p21, p00 and p01 each get five cells, 4X, 8X, 12X, 11X and 7X, one per listing
            // column. p21 is navy, p00 red and p01 black, and in p00 and p01 the number and both
            // percent cells are right-aligned.
            Rtf("p21", "4X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "8X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "12X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "11X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "7X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p00", "4X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "4X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The row-level settings below use the same format names that the Rtf calls above
            // declare.
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2);
            TopBorder("x01", 0, 3, 1, 4);
            BottomBorder("x01", 0, 3, 1, 2, 0);
            FormatRow("x02", 0, 0, 5, 0, 0);
            FormatRow("x03", 0, 0, 5, 0, 0);
            FormatRow("x04", 1, 0, 5, 0, 2);
            BottomBorder("x04", 0, 3, 1, 2, 0);
            FormatRow("p21", 4, 0, 0, 3, 3, Algor.Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 5, 0, 3, KnownColor.Black);
            BottomBorder("p21", 0, 5, 0, 3, 0, KnownColor.Black);
            FormatRow("p01", 4, 0, 0, 0, 0, Algor.Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 5, 0, 0, KnownColor.Black);
            BottomBorder("p01", 0, 5, 0, 0, 0, KnownColor.Black);
        }
    }
}

/*
 * Builds a printed list that groups wp_przydzial rows, with their wp_sliw data, under each record
 * of the selected xxx set. A00 opens the query through A90, resets the counters and hands the
 * records to SqlSorti under the name t. A01 then prints each record, writing the group heading
 * only on a group's first record. A02 clears the counter so the next A01 call starts a new group.
 * A91 supplies the title and the two-line column header, and Init defines the widths, fonts,
 * colours and borders of every row style the print calls name.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpMelvetec
{
    public class PRZYDZIAL : ReportBase
    {
        public void A90()
        {
            // The :select placeholder stands for the source of xxx. The LEFT JOINs keep an xxx
            // record that has no wp_przydzial rows, so it still yields one record whose przydz and
            // slin columns are null. The last column pads kod on the right with '0' to ten
            // characters, so '12A' becomes '12A0000000'. Ordering by kod and then lporz keeps each
            // group's rows together and in order.
            s1 = @"
                   SELECT xxx.kod,
            	          xxx.nazwa,
            	          przydz.lporz,
            	          slin.nr_inw,
            	          slin.nazwa,
            	          przydz.okres_uzytk,
            		      rpad(xxx.kod,10,'0') as sort
                   FROM :select
            	   LEFT JOIN wp_przydzial przydz ON przydz.id_ka_stanowiska = xxx.id
            	   LEFT JOIN wp_sliw slin ON  slin.id = przydz.id_wp_sliw
                   ORDER BY xxx.kod, lporz
               ";

            // SqlSetCommand must come before SqlOpenQuery so the query opens with the text just
            // built.
            SqlSetCommand(s1);
            SqlOpenQuery(0, null);
        }

        public void A91()
        {
            // These report fields are all assigned before the NAGLOWEK0 call below.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Przydział wyposażenia po stanowiskach";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0", 0);

            // A00 sets selekcja to true before this runs, so DruSel is called on that path.
            if (selekcja)
                DruSel();
            // The two header rows follow the data layout. p21 labels the four columns of the p01
            // group row, and p22 labels those of the p02 detail row. Each passes four texts for
            // the four column widths that Init gives these styles.
            DruP(new[] { @"p21", "Lp.", "Kod", "Nazwa stanowiska", "     " });
            DruP(new[] { @"p22", "   ", "Lp.", "Nazwa           ", "Okres" });
        }

        public void A00()
        {
            raport = "PRZYDZIAL";
            selekcja = true;
            // A90 opens the query before Header and SqlSorti run, so they work on its records.
            A90();
            Header(raport, 91);
            // lp counts records within the current group, and p numbers the groups. Both start at
            // zero so the first A01 call opens group 1.
            lp = 0;
            p = 0;
            // In the SELECT list, counting from zero, position 6 is the padded sort column.
            TOrder = Tabl(6);
            TKumul = Tabl(10, 0);
            SqlSorti("t", TOrder, TKumul);
        }

        public void A01()
        {
            // Take a group with three records. The first call makes lp 1, raises p from 0 to 1 and
            // prints p01 followed by p02. The second and third calls make lp 2 and 3 and print
            // only p02. After A02 sets lp back to 0, the next call prints p01 with p = 2.
            lp += 1;
            if (lp == 1)
            {
                p += 1;
                // The heading row carries the group number and t[0], t[1]. Its fourth cell is left
                // empty to fit the four-column style.
                DruY("p01", p, t[0], t[1], "");
                // The detail row leaves the first cell blank and prints t[2], t[4] and t[5]. For
                // an xxx record without assignments these come from the null joined columns.
                DruP("p02", "", t[2], t[4], t[5]);
            }
            else
                DruP("p02", "", t[2], t[4], t[5]);
        }

        public void A02()
        {
            // Resetting lp is what makes the next A01 call print a new heading and increase p.
            // Without it, later groups would print detail rows only.
            lp = 0;
        }

        public override void Init()
        {
            // The x00 to x04 styles each have three columns. The p styles each have four columns
            // (3, 12, 47 and 8 wide), matching the four values passed by DruP and DruY. Every
            // style named in a Druck call must be defined here first.
            Rtf(@"x00", @"37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf(@"x00", @"5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf(@"x00", @"43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf(@"x01", @"37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf(@"x01", @"5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf(@"x01", @"43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf(@"x02", @"37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf(@"x02", @"5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf(@"x02", @"43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf(@"x03", @"37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf(@"x03", @"5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf(@"x03", @"43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf(@"x04", @"37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf(@"x04", @"5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf(@"x04", @"43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf(@"p21", @"3X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p21", @"12X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p21", @"47X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p21", @"8X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p22", @"3X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p22", @"12X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p22", @"47X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p22", @"8X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 has the same widths as the other p styles but uses red.
            Rtf(@"p00", @"3X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf(@"p00", @"12X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf(@"p00", @"47X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf(@"p00", @"8X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf(@"p01", @"3X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"12X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The third column of p01 uses a Y width code and is not bold, unlike its neighbours.
            Rtf(@"p01", @"47Y", Fonts.CourierNew9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"8X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01 is defined exactly like p01. Style names differ by case, so both must be set.
            Rtf(@"P01", @"3X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"P01", @"12X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"P01", @"47Y", Fonts.CourierNew9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"P01", @"8X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p02", @"3X", Fonts.CourierNew9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p02", @"12X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p02", @"47X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p02", @"8X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // After the column styles come the row formats and borders for each style. FormatRow
            // and the border calls refer to the style names set above.
            SeparatorBeforeFirstColumn(@"x04", false);
            FormatRow(@"x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder(@"x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder(@"x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow(@"x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow(@"x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow(@"x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder(@"x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // p21 and p22 use a 12-point font here, while their cells above use CourierNew10.
            FormatRow(@"p21", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder(@"p21", 0, 4, 0, 3, KnownColor.Black);
            BottomBorder(@"p21", 0, 4, 0, 3, 0, KnownColor.Black);
            FormatRow(@"p22", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder(@"p22", 0, 4, 0, 3, KnownColor.Black);
            BottomBorder(@"p22", 0, 4, 0, 3, 0, KnownColor.Black);
            FormatRow(@"p01", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            TopBorder(@"p01", 0, 4, 0, 0, KnownColor.Black);
            BottomBorder(@"p01", 0, 4, 0, 0, 0, KnownColor.Black);
            FormatRow(@"P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            TopBorder(@"P01", 0, 4, 0, 0, KnownColor.Black);
            BottomBorder(@"P01", 0, 4, 0, 0, 0, KnownColor.Black);
            // p02 gets the same borders as p01, so heading and detail rows line up in one grid.
            FormatRow(@"p02", 4, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            TopBorder(@"p02", 0, 4, 0, 0, KnownColor.Black);
            BottomBorder(@"p02", 0, 4, 0, 0, 0, KnownColor.Black);
        }
    }
}

/*
 * Builds seven row templates for a report grid, registers them under the keys p00 to p06, and then
 * sets their row formats, top and bottom borders and per-column Tahoma fonts. Each template starts
 * with one wide cell and then has narrow cells and two wider cells appended, so every row has the
 * same cell count. The shared maxkol field carries the column count through the styling calls.
 * GetReportV runs last, after all styling is applied.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBzMc
{
    public partial class BZMCEW : QualaTro.Algor.ReportBase
    {
        public void A89()
        {
            c = ",";
            rtf0 = "|5XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX|";
            rtf1 = "|4XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX!";
            rtf2 = "|4XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX|";
            rtf3 = "|4XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX|";
            rtf4 = "!4XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX!";

            string ph0 = @"|4XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX|";
            string ph1 = @"!4XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX!";

            maxkol = 32;

            // Runs 31 times (i from 2 to 32), so together with the leading cell every template
            // holds 32 cells.
            for (int i = 2; i <= maxkol; i++)
            {
                rtf0 += "5XXX|";
                rtf1 += "4XXX!";
                rtf2 += "5XXX|";
                rtf3 += "5XXX|";
                rtf4 += "5XXX!";

                ph0 += "5XXX|";
                ph1 += "5XXX!";
            }

            // Accounts for the two trailing cells appended next, giving 34 cells, which the font
            // loop below covers as indexes 0 to 33.
            maxkol = maxkol + 2;

            rtf0 += "5XXXXXX|5XXXXXX|";
            rtf1 += "5XXXXXX!5XXXXXX|";
            rtf2 += "5XXXXXX|5XXXXXX|";
            // Here p03 differs from the other rows: its last two cells are a narrow one and a cell
            // of '#' characters.
            rtf3 += "5XXX|5#####|";
            rtf4 += "5XXXXXX!5XXXXXX!";

            ph0 += "5XXXXXX|5XXXXXX|";
            ph1 += "5XXXXXX!5XXXXXX!";

            Rtf("p00", rtf0);
            Rtf("p01", rtf1);
            Rtf("p02", rtf2);
            Rtf("p03", rtf3);
            Rtf("p04", rtf4);

            Rtf("p05", ph0);
            Rtf("p06", ph1);

            FormatRow("p01", 0, 0, 0, 3, 3);
            FormatRow("p02", 1, 0, 0, 2, 2);
            FormatRow("p03", 1, 0, 0, 2, 2);
            FormatRow("p04", 1, 0, 0, 2, 2);
            FormatRow("p05", 1, 0, 0, 1, 1);
            FormatRow("p06", 1, 0, 0, 1, 1);

            TopBorder("p01", 0, maxkol, 1, 3);
            TopBorder("p02", 0, maxkol, 1, 2);
            TopBorder("p03", 0, maxkol, 1, 2);
            TopBorder("p04", 0, maxkol, 1, 2);
            TopBorder("p05", 0, maxkol, 1, 1);
            TopBorder("p06", 0, maxkol, 1, 1);


            BottomBorder("p01", 0, maxkol, 1, 3);

            BottomBorder("p02", 0, maxkol, 1, 2, 15);
            BottomBorder("p03", 0, maxkol, 1, 2, 15);

            BottomBorder("p04", 0, maxkol, 1, 2);

            // Row p05 passes 0 in the fourth argument, where every other row passes 1.
            BottomBorder("p05", 0, maxkol, 0, 1, 15);
            BottomBorder("p06", 0, maxkol, 1, 1);

            for (int i = 0; i < maxkol; i++)
            {
                FontColumn("p00", i, "Tahoma", 8, 0);
                FontColumn("p01", i, "Tahoma", 9, 0);
                FontColumn("p02", i, "Tahoma", 8, 0);
                FontColumn("p03", i, "Tahoma", 8, 0);
                FontColumn("p04", i, "Tahoma", 8, 0);
                // Row p05 uses size 6 for every column except the first, which stays at 8 like the
                // other rows.
                if (i == 0)
                {
                    FontColumn("p05", i, "Tahoma", 8, 0);
                }
                else
                {
                    FontColumn("p05", i, "Tahoma", 6, 0);
                }
                FontColumn("p06", i, "Tahoma", 8, 0);
            }

            // GetReportV runs with maxkol at 35, one more than the cell count styled above.
            maxkol = maxkol + 1;

            GetReportV();
        }
    }
}

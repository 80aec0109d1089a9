/*
 * Builds three row layouts, each with three leading cells, 28 repeated cells and one closing cell,
 * and registers them under the keys p00, p01 and p21. It then formats and borders p01 and p21,
 * sets a font on every column of all three, and finally calls GetReportV.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrHarm4
{
    public partial class RAPORT1 : ReportBase
    {
        public void A89()
        {
            c = ",";

            rtf0 = @"|5XXXXXXXXXXXXXXXXX|XXXXXXXXXXX|XX|";
            rtf1 = @"|4XXXXXXXXXXXXXXXXX|XXXXXXXXXXX|XX|";
            rtf2 = @"|6XXXXXXXXXXXXXXXXX|XXXXXXXXXXX|XX|";
            maxkol = 31;
            // Runs for i from 3 to 30, adding 28 cells after the three leading ones.
            for (int i = 3; i < maxkol; i++)
            {
                rtf0 = rtf0 + "5XXi|";
                rtf1 = rtf1 + "5XXi|";
                rtf2 = rtf2 + "5XXi|";
            }
            // 3 + 28 + 1 = 32 columns, counting the closing cell appended below; the border and
            // font calls use this bound.
            maxkol = maxkol + 1;

            rtf0 = rtf0 + "5XXXX|";
            rtf1 = rtf1 + "5XXXX|";
            rtf2 = rtf2 + "5XXXX|";
            Rtf("p00", rtf0);
            Rtf("p01", rtf1);
            Rtf("p21", rtf2);
            FormatRow("p01", 4, 0, 0, 3, 3);
            FormatRow("p21", 4, 0, 0, 3, 3);
            TopBorder("p01", 0, maxkol, 1, 3);
            BottomBorder("p01", 0, maxkol, 1, 3);
            TopBorder("p21", 0, maxkol, 1, 3);
            BottomBorder("p21", 0, maxkol, 1, 3);

            for (int i = 0; i < maxkol; i++)
            {
                FontColumn("p00", i, "Tahoma", 8, 0);
                FontColumn("p01", i, "Tahoma", 8, 0);
                FontColumn("p21", i, "Arial", 8, 0);
            }
            GetReportV();
        }
    }
}

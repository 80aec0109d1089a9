/*
 * Builds five row templates, p00 to p04, each with a first cell, 31 repeated cells and two closing
 * cells. It registers them, then applies row formatting, borders and a Tahoma font before calling
 * GetReportV. maxkol is the shared column count used by those calls.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBzMc
{
    public partial class BZMCEWG : ReportBase
    {
        public void A89()
        {
            c = ",";
            rtf0 = "|5XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX|";
            rtf1 = "|4XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX!";
            rtf2 = "|4XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX|";
            rtf3 = "|4XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX|";
            rtf4 = "!4XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX!";
            maxkol = 32;
            // k starts at 2 because the first cell is already in each template. The loop runs for
            // k = 2..32 and adds 31 cells, so each row has 32.
            int k = 2;

            while (k <= maxkol)
            {
                rtf0 += "5XXX|";
                rtf1 += "4XXX!";
                rtf2 += "5XXX|";
                rtf3 += "50.##|";
                rtf4 += "5XXX!";
                k++;
            }

            // Counts the two closing cells appended next, giving 34 columns.
            maxkol = maxkol + 2;

            rtf0 += "5XXXXXX|5XXXXXX|";
            rtf1 += "5XXXXXX!5XXXXXX|";
            rtf2 += "5XXXXXX|5XXXXXX|";
            rtf3 += "6###.##|6###.##|";
            rtf4 += "5XXXXXX!5XXXXXX!";



            Rtf("p00", rtf0);
            Rtf("p01", rtf1);
            Rtf("p02", rtf2);
            Rtf("p03", rtf3);
            Rtf("p04", rtf4);
            FormatRow("p01", 0, 0, 0, 2, 2);
            FormatRow("p02", 1, 0, 0, 2, 2);
            FormatRow("p03", 1, 0, 0, 2, 2);
            FormatRow("p04", 1, 0, 0, 2, 2);
            TopBorder("p01", 0, maxkol, 1, 2);
            TopBorder("p02", 0, maxkol, 1, 2);
            TopBorder("p03", 0, maxkol, 1, 2);
            TopBorder("p04", 0, maxkol, 1, 2);
            BottomBorder("p01", 0, maxkol, 1, 2);
            // Only p02 and p03 pass the extra argument 15.
            BottomBorder("p02", 0, maxkol, 1, 2, 15);
            BottomBorder("p03", 0, maxkol, 1, 2, 15);
            BottomBorder("p04", 0, maxkol, 1, 2);

            // Covers columns 0 to 33, every cell of the templates.
            for (int i = 0; i < maxkol; i++)
            {
                FontColumn("p00", i, "Tahoma", 8, 0);
                FontColumn("p01", i, "Tahoma", 9, 0);
                FontColumn("p02", i, "Tahoma", 9, 0);
                FontColumn("p03", i, "Tahoma", 9, 0);
                FontColumn("p04", i, "Tahoma", 9, 0);

            }


            // GetReportV runs with maxkol at 35.
            maxkol = maxkol + 1;


            GetReportV();

        }
    }
}

/*
 * Builds a fixed report layout: seven row templates (p00–p06) are grown column by column as
 * strings, registered with Rtf, and then given row formats, borders and per-column fonts before
 * GetReportV is called. maxkol holds the column count that the border and font calls use. Two
 * further rows, y00 and y04, share one template that is never extended.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBzMc
{
    public partial class BZROK : ReportBase
    {
        
        public void A89()
        {
            c = ",";

            rtf0 = "|5XXX|4XXX|";

            rtf1 = "!4XXX!4XXX!";


            rtf2 = "|8XXX|8###.##|";
            rtf3 = "|5XXX|4XXX|";

            rtf4 = "|4XXX!4XXX!";

            string Gccolmt = "|5XXX|5XXX|";

            rtf6 = "|4XXX!4XXX!";
            string rtf_ = "!4XXX!4XXX!4XXj!4XXj!4YXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX!";

            // Each template starts with two cells, and this loop adds 31 more (i runs from 2 to
            // 32), so maxkol = 33 matches the column count so far.
            maxkol = 33;
            for (int i = 2; i < maxkol; i++)
            {
                rtf0 += "5XXj|";

                rtf1 += "4XXj!";


                rtf2 += "5##.##|";
                rtf3 += "5XXXi|";

                rtf4 += "4XXXi!";

                Gccolmt += "5XXXi|";

                rtf6 += "4XXXi!";

            }
            // The second loop appends 14 more cells per template, so maxkol becomes 33 + 14 = 47.
            maxkol += 14;
            for (int i = 1; i < 15; i++)
            {
                rtf0 += "5XXn|";
                rtf1 += "5XXn!";
                rtf2 += "4##.##|";
                rtf3 += "9##.##|";
                rtf4 += "6##.##|";
                Gccolmt += "5XXX|";
                rtf6 += "4XXX!";
            }
            // Each template is registered under the name that the later FormatRow, border and font
            // calls refer to.
            Rtf("p00", rtf0);
            Rtf("p01", rtf1);
            Rtf("p02", rtf2);
            Rtf("p03", rtf3);
            Rtf("p04", rtf4);
            Rtf("p05", Gccolmt);
            Rtf("p06", rtf6);

             Rtf("y00", rtf_);
            Rtf("y04", rtf_);
            FormatRow("p01", 0, 0, 0, 2, 2);
            FormatRow("p02", 0, 0, 0, 2, 1);
            FormatRow("p03", 1, 0, 0, 1, 3);
            FormatRow("p04", 0, 0, 0, 1, 3);
            FormatRow("p05", 1, 0, 0, 8, 3);
            FormatRow("p06", 1, 0, 0, 2, 3);

            BottomBorder("p02", 0, maxkol, 1, 0, 15);
            BottomBorder("p03", 0, maxkol, 1, 3, 15);
           

            // This starts at column 33, so only p04's 14 appended columns get this bottom border.
            BottomBorder("p04", 33, maxkol, 1, 3, 15);

            TopBorder("p05", 0, maxkol, 1, 1);

            BottomBorder("p05", 0, maxkol, 2, 3);

            BottomBorder("p06", 0, maxkol, 1, 3);


            // p06 gets no column fonts here, and y00 and y04 only get column 0, set further down.
            for (int j = 0; j < maxkol; j++)
            {
                FontColumn("p00", j, "Tahoma", 8, 0);
                FontColumn("p01", j, "Tahoma", 9, 0);
                FontColumn("p02", j, "Arial", 8, 0);
                FontColumn("p03", j, "Arial", 7, 0);
                FontColumn("p04", j, "Tahoma", 8, 0);
                FontColumn("p05", j, "Arial", 8, 0);

            }
            // This runs after the loop above, so it overrides p03's size 7 with 8 for the appended
            // columns 33 to 46.
            for (int j = 33; j < maxkol; j++)
            {
                FontColumn("p03", j, "Arial", 8, 0);
            }




            FontColumn("y00", 0, "Tahoma", 8, 0);
            FontColumn("y04", 0, "Tahoma", 8, 0);


            // maxkol is raised to 48 only after all the column styling, so the loops above use 47
            // columns.
            maxkol++;


            GetReportV();
        }
    }
}

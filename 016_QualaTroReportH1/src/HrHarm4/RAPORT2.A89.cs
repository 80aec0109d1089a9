/*
 * Builds three pipe-separated row templates, passes them to Rtf under p00, p01 and p21, then
 * applies borders and fonts before GetReportV. maxkol must match each template's cell count,
 * because it bounds the border and font calls.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrHarm4
{
    public partial class RAPORT2 : ReportBase
    {
        public void A89()
        {
            c = ",";
            rtf0 = @"|5XXXXXXXXXXXXXXXXX|XXXXXXXXXXX|XX|";
            rtf1= @"|4XXXXXXXXXXXXXXXXX|XXXXXXXXXXX|XX|";
            rtf2 = @"|6XXXXXXXXXXXXXXXXX|XXXXXXXXXXX|XX|";

            maxkol = 31;
            // The loop adds 28 cells (i runs from 3 to 30), giving 31 with the three leading
            // cells; the closing cell below makes 32.
            for (int i = 3; i < maxkol; i++)
            {
                rtf0 += @"5XXi|";
                rtf1 += @"5XXi|";
                rtf2 += @"5XXi|";
            }
            maxkol = maxkol + 1;
            rtf0 += @"5XXXX|";
            rtf1 += @"5XXXX|";
            rtf2 += @"5XXXX|";
            if(statys)
            {
                // Ten cells are appended below, so maxkol rises from 32 to 42.
                maxkol = maxkol + 6;
                maxkol = maxkol + 4;
                rtf0 += @"5XXX|5XXX|5XXX|5XXX|5XXX|5XXX|5XXX|5XXX|5XXX|5XXX|";
                rtf1 += @"5XXX|5XXX|5XXX|5XXX|5XXX|5XXX|5XXX|5XXX|5XXX|5XXX|";
                rtf2 += @"5XXX|5XXX|5XXX|5XXX|5XXX|5XXX|5XXX|5XXX|5XXX|5XXX|";
                Orientacja(1);
            }
        
            Rtf("p00", rtf0);
            Rtf("p01", rtf1);
            Rtf("p21", rtf2);
            FormatRow("p01", 4, 0, 0, 3, 3);
            FormatRow("p21", 4, 0, 0, 3, 3);
            TopBorder("p01", 0, maxkol, 1, 3);
            BottomBorder("p01", 0, maxkol, 1, 3);
            TopBorder("p21", 0, maxkol, 1, 3);
            BottomBorder("p21", 0, maxkol, 1, 3);
            // Fonts are set on cells 0 through 31, or through 41 when statys is set.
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

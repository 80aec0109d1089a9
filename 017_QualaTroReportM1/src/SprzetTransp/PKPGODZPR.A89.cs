/*
 * Builds three row templates (p00, p01, p02) from column pattern fragments: three leading columns,
 * a block of 31 repeated columns, then 14 more, giving 48. It registers each with Rtf, then
 * applies row formats, top and bottom borders and Tahoma 8 fonts across all 48 columns before
 * GetReportV.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class PKPGODZPR : ReportBase
    {
        public void A89()
        {
            c = ",";

            rtf0 = "|5XXXXXXX|5XXXXXXXXXX!4XXXXXXXXXX|";
            rtf1 = "|4XXXXXXX|4XXXXXXXXXX!4XXXXXXXXXX|";
            rtf2 = "|4XXXXXXX|4XXXXXXXXXX!4XXXXXXXXXX|";
            maxkol = 3;
            // ikol = 3 + 31 - 1 = 33, so the loop adds 30 columns (indices 3 to 32).
            ikol = maxkol + 31 - 1;
            for (var i = maxkol; i < ikol; i++)
            {
                rtf0 = rtf0 + "5XXi|";
                rtf1 = rtf1 + "5#.##|";
                rtf2 = rtf2 + "5XXi!";

            }

            maxkol = maxkol + 31 - 1;
            // The 31st column of the block is added separately so rtf2 closes it with "|" instead
            // of "!".
            rtf0 = rtf0 + "5XXi|";
            rtf1 = rtf1 + "5#.##|";
            rtf2 = rtf2 + "5XXi|";
            maxkol = maxkol + 1;
            // maxkol is 34 here; fourteen more columns take it to 48, the range the border calls
            // and the font loop cover.
            ikol = maxkol + 14;

            for (var i = maxkol; i < ikol; i++)
            {
                rtf0 = rtf0 + "5XXXXXX|";
                rtf1 = rtf1 + "60.##|";
                rtf2 = rtf2 + "60.##|";

            }
            maxkol = maxkol + 14;
            Rtf("p00", rtf0); Rtf("p01", rtf1); Rtf("p02", rtf2);

            FormatRow("p01", 4, 0, 0, 2, 2);
            FormatRow("p02", 4, 0, 0, 3, 3);

            TopBorder("p01", 0, maxkol, 1, 2);
            TopBorder("p02", 0, maxkol, 1, 3);

            BottomBorder("p01", 0, maxkol, 1, 2, 15);
            BottomBorder("p02", 0, maxkol, 1, 3);
            for (int ik = 0; ik < maxkol; ik++)
            {
                FontColumn("p00", ik, "Tahoma", 8, 0);
                FontColumn("p01", ik, "Tahoma", 8, 0);
                FontColumn("p02", ik, "Tahoma", 8, 1);

            }


            GetReportV();
        }
    }
}

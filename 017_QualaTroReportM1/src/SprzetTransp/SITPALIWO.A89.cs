/*
 * Builds the column layout of a report and then produces it: three row templates get twenty
 * identical column specs appended, are registered under five row names, and receive row
 * formatting, top and bottom borders and Tahoma 8 on every column before GetReportV runs.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class SITPALIWO : ReportBase
    {
        #region rap
        public void A89()
        {
            this.c = ",";

            this.rtf0 = "|4XX|4XXXXXXXXXXXX!4XXXXXXXXXXXX|";
            this.rtf1 = "|4XX|4XXXXXXXXXXXX!4XXXXXXXXXXXX|";
            this.rtf2 = "|4XX|4XXXXXXXXXXXX!4XXXXXXXXXXXX|";

            this.maxkol = 3;
            // ikol = 3+7+5+5+3 = 23, so the loop runs for i = 3..22 and appends 20 specs to each
            // template, giving 23 columns.
            this.ikol = this.maxkol + 7 + 5 + 5 + 3;
            for (dynamic i = this.maxkol; i < this.ikol; i += 1)
            {
                this.rtf0 += "5XXXXXX|";
                this.rtf1 += "6#.##|";
                this.rtf2 += "6#.##|";
            }
            // maxkol becomes 23 here; the border and font calls below rely on this count.
            this.maxkol = this.maxkol + 7 + 5 + 5 + 3;

            this.Rtf("p00", rtf0);
            // p00, p21 and p22 share rtf0, while p01 and p02 take rtf1 and rtf2, which are built
            // identically.
            this.Rtf("p21", rtf0);
            this.Rtf("p22", rtf0);
            this.Rtf("p01", rtf1);
            this.Rtf("p02", rtf2);

            this.FormatRow("p21", 2, 0, 0, 2, 2);
            this.FormatRow("p22", 1, 0, 0, 2, 2);
            this.FormatRow("p01", 4, 0, 0, 2, 2);
            this.FormatRow("p02", 4, 0, 0, 2, 2);

            this.TopBorder("p21", 0, this.maxkol, 1, 2);
            this.TopBorder("p22", 0, this.maxkol, 1, 2);
            this.TopBorder("p01", 0, this.maxkol, 1, 2);
            this.TopBorder("p02", 0, this.maxkol, 1, 2);

            this.BottomBorder("p21", 0, this.maxkol, 1, 2);
            this.BottomBorder("p22", 0, this.maxkol, 1, 2);
            // Only p01's bottom border passes the extra argument 15.
            this.BottomBorder("p01", 0, this.maxkol, 1, 2, 15);
            this.BottomBorder("p02", 0, this.maxkol, 1, 2);

            for (int i = 0; i < this.maxkol; i++)
            {
                this.FontColumn("p00", i, "Tahoma", 8);
                this.FontColumn("p21", i, "Tahoma", 8);
                this.FontColumn("p22", i, "Tahoma", 8);
                this.FontColumn("p01", i, "Tahoma", 8);
                // Only p02's font call passes the extra argument 1.
                this.FontColumn("p02", i, "Tahoma", 8, 1);
            }

            this.GetReportV();
        }
        #endregion
    }
}

/*
 * Builds the column layouts for a fourteen-column report: one leading column, ten standard numeric
 * columns and three wider ones. It then sets row formats, borders and fonts, and passes control to
 * base.GetReportV. The shared fields rtf0, rtf1 and maxkol are rebuilt here, and maxkol changes
 * meaning between steps.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsAnalizaPk
{
    public partial class ANALIZAPKKAL : ReportBase
    {
        public void A89()
        {
            this.c = ",";
            this.maxkol = 1;
            this.rtf0 = "|5XXXX|";
            this.rtf1 = "|4XXXX|";

            // The first loop runs i from 2 to 11, appending ten standard columns for eleven in
            // all.
            this.maxkol = 11; 
            for (int i = 2; i <= this.maxkol; i++)
            {
                this.rtf0 = this.rtf0 + "5XXXXXXXXXXX|";
                // The format's sections cover positive, negative and zero, and the zero section is
                // a space, so zero prints blank.
                this.rtf1 = this.rtf1 + "6{##### ### ##0.00;-##### ### ##0.00; }|";
            }
            this.j = this.maxkol;
            this.maxkol = this.maxkol + 2;
            // j starts at 11, the old maxkol, and runs to 13, so three wider columns are appended,
            // indexed 11 to 13.
            for (dynamic j = this.j; j <= this.maxkol; j++)
            {
                this.rtf0 = this.rtf0 + "5XXXXXXXXXXXXX|";
                this.rtf1 = this.rtf1 + "6{###### ### ##0.00;-###### ### ##0.00; }|";
            }

            // p00 and p21 share the rtf0 layout, and p01 to p03 share the numeric rtf1 layout.
            this.Rtf("p00", this.rtf0);
            this.Rtf("p21", this.rtf0);
            this.Rtf("p01", this.rtf1);
            this.Rtf("p02", this.rtf1);
            this.Rtf("p03", this.rtf1);

            this.FormatRow("p21", 4, 0, 0, 4, 4);
            this.FormatRow("p01", 1, 0, 0, 2, 2);                 
            this.FormatRow("p02", 4, 0, 0, 3, 5);                 
            this.FormatRow("p03", 4, 0, 0, 3, 5);

            this.TopBorder("p21", 0, this.maxkol, 2, 4);
            this.BottomBorder("p21", 0, this.maxkol, 2, 4);

            this.TopBorder("p01", 0, this.maxkol, 1, 2);
            this.BottomBorder("p01", 0, this.maxkol, 1, 2, 15);
            this.TopBorder("p02", 0, this.maxkol, 1, 3);
            this.BottomBorder("p02", 0, this.maxkol, 1, 3);
            this.TopBorder("p03", 0, this.maxkol, 1, 4);
            this.BottomBorder("p03", 0, this.maxkol, 2, 4);

            // Columns 0 to 13 get fonts, because maxkol is 13 at this point.
            for (int k = 0; k <= this.maxkol; k++)
            {
                this.FontColumn("p00", k, "Arial", 8, 0);
                this.FontColumn("p21", k, "Arial", 10, 1);
                this.FontColumn("p01", k, "Arial", 9, 0);
                this.FontColumn("p02", k, "Arial", 9, 0);
                this.FontColumn("p03", k, "Arial", 9, 0);
            }
            // maxkol goes from the last index, 13, to the column count, 14, before base.GetReportV
            // runs.
            this.maxkol = this.maxkol + 1;
            base.GetReportV();
        }
    }
}

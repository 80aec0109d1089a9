/*
 * Builds the column layout of a monthly report from three row templates (rtf1 for headers, rtf2
 * for numbers, rtf3 for text) and two rows of header names. The four fixed columns are extended by
 * eleven repeated columns and a closing total column. Each template is then registered under row
 * keys, which get row formatting, borders and per-column fonts before GetReportV is called.
 */
using System.Drawing.Imaging;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKoszMc
{
    public partial class RAPKOSZM : ReportBase
    {
        public void A89()
        {
            //  Sa 3 typy kolumn - szer w znakach. Robie tak bo tilda nie liczy sie jako znak ale jako bajt
            rtf1 = "|5XXXXX|5XX|4XXXXXXXX!5XXXXXXXX|";
            rtf2 = "|4XXXXXX|5XX|6###### ### ###.##|6###### ### ###.##|";
            rtf3 = "|4XXXXXX!4XX!4XXXXXXXXXXXXX!5XXXXXXXXXXXX!";

            TNazAA = TablAdd(TNazAA, "Konto", " ", "___Narastająco ", "", "", "", "", "", "", "M-c", "", "", "", "", "", "");
            TNazBB = TablAdd(TNazBB, "     ", " ", "Kontrakt", "Rok", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12");

            // Counts the columns in each template so far; each of the three base templates holds
            // four cells.
            maxkol = 4;

            // Eleven columns here plus the total column below give maxkol 4 + 11 + 1 = 16,
            // matching the sixteen entries in TNazAA and TNazBB.
            for (int i = 1; i <= 11; i++)
            {
                maxkol = maxkol + 1;
                rtf1 += "5XXXXXXX!";       // !=|
                rtf2 += "6####### ###.##|";
                rtf3 += "4XXXXXXXXX!";
            }

            // doklejanie +1 kolumny (_Razem_)
            maxkol = maxkol + 1;
            // The last cell ends with "|" rather than "!", closing the row.
            rtf1 += "5XXXXXXX|";
            rtf2 += "6####### ###.##|";
            rtf3 += "4XXXXXXXXX|";

            // The header template serves both header rows p21 and p22, and p00 as well.
            Rtf("p21", rtf1);               // to w polu rtf bez ruchu powoduje wieksza dokladnosc - nie gubi kol
            Rtf("p22", rtf1);
            Rtf("p00", rtf1);
            Rtf("p01", rtf2);
            Rtf("p02", rtf2);
            Rtf("p03", rtf3);

            FormatRow("p21", 2, 0, 0, 1, 0);
            FormatRow("p22", 1, 0, 0, 0, 1);
            this.TopBorder("p21", 0, maxkol, 1, 1);
            this.BottomBorder("p21", 0, maxkol, 1, 1);
            this.TopBorder("p22", 0, maxkol, 1, 0);
            this.BottomBorder("p22", 0, maxkol, 2, 1);

            FormatRow("p01", 0, 0, 0, 2, 2);
            FormatRow("p02", 1, 0, 0, 2, 2);
            FormatRow("p03", 0, 0, 0, 2, 2);
            this.TopBorder("p01", 0, maxkol, 1, 4);
            this.BottomBorder("p01", 0, maxkol, 1, 2);
            this.TopBorder("p02", 0, maxkol, 1, 4);
            this.BottomBorder("p02", 0, maxkol, 1, 2);
            this.TopBorder("p03", 0, maxkol, 1, 2);
            this.BottomBorder("p03", 0, maxkol, 1, 2);

            // With maxkol at 16, indexes 0 to 15 reach every column.
            for (int i = 0; i < maxkol; i++)
            {
                FontColumn("p21", i, "Arial", 9, 1);

                FontColumn("p22", i, "Arial", 9, 1);
                
                FontColumn("p01", i, "Arial", 8, 0);
                FontColumn("p02", i, "Arial", 8, 0);
                FontColumn("p03", i, "Arial", 9, 0); 
            }

            GetReportV();
            // Orientation is read from header row p21 once the layout is complete.
            orientacja = SetOrientation("p21");
        }
    }
}

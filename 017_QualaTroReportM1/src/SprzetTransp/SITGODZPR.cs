/*
 * Builds three row layout strings for a 42-column report and registers them as rows p00, p01 and
 * p02. It then sets each row's formatting, borders and per-column font before calling GetReportV.
 * maxkol grows as each block of columns is appended, and the later border and font steps use its
 * final value.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class SITGODZPR : ReportBase
    {
        public void A89()
        {
            this.c = ",";
            // RTF
            this.rtf0 = "|5" + "XXX" + "|5" + "XXXXXXXXXXXXX" + "!4" + "XXXXXXXXXXX" + "|";
            this.rtf1 = "|4" + "XXX" + "|4" + "XXXXXXXXXXXXX" + "!4" + "XXXXXXXXXXX" + "|";
            this.rtf2 = "|4" + "XXX" + "|4" + "XXXXXXXXXXXXX" + "!4" + "XXXXXXXXXXX" + "|";


            // ustawienie szerokosci i jednostki
            this.maxkol = 3;
            // With maxkol at 3, ikol is 33, so the loop runs for i from 3 to 32 and appends 30
            // columns.
            this.ikol = this.maxkol + 31 - 1;
            for (var i = this.maxkol; i < this.ikol; i++)
            {
                rtf0 += "5" + "XX" + "i" + "|";
                rtf1 += "5" + "#" + "." + "##" + "|";
                // Inside the loop rtf2 ends each column with "!", while the 31st column, appended
                // after the loop, ends with "|".
                rtf2 += "5" + "XX" + "i" + "!";
            }
            this.maxkol = this.maxkol + 31 - 1;
            rtf0 += "5" + "XX" + "i" + "|";
            rtf1 += "5" + "#" + "." + "##" + "|";
            rtf2 += "5" + "XX" + "i" + "|";
            // maxkol goes from 3 to 33 above and to 34 here, covering the 31 columns.
            this.maxkol = this.maxkol + 1;
            // ikol becomes 42, so eight more columns are appended for indexes 34 to 41.
            this.ikol = this.maxkol + 8;
            for (var i = this.maxkol; i < this.ikol; i++)
            {
                rtf0 += "5" + "XXXXXX" + "|";
                rtf1 += "6" +  "0" + "." + "##" + "|";
                rtf2 += "6" +  "0" + "." + "##" + "|";
            }
            // The final maxkol of 42 bounds the borders and the font loop below.
            this.maxkol = this.maxkol + 8;

            Rtf("p00", this.rtf0);
            Rtf("p01", this.rtf1);
            Rtf("p02", this.rtf2);
            FormatRow("p01", 4, 0, 0, 2, 2);
            FormatRow("p02", 4, 0, 0, 3, 3);

            // obramowania
            // argumenty: numer wiersza z wczesniejszej instrukcji, pozycja startowa i maksymalna, grubosc, kolor
            TopBorder("p01", 0, this.maxkol, 1, 2);
            TopBorder("p02", 0, this.maxkol, 1, 3);
            BottomBorder("p01", 0, this.maxkol, 1, 2, 15);
            BottomBorder("p02", 0, this.maxkol, 1, 3);
            for (int j = 0; j < this.maxkol; j++)
            {
                FontColumn("p00", j, "Tahoma", 8, 0);
                FontColumn("p01", j, "Tahoma", 8, 0);
                // p02 passes 1 as the last font argument where the other rows pass 0.
                FontColumn("p02", j, "Tahoma", 8, 1);
            }

           
             GetReportV();
            
        }
    }
}

/*
 * Builds a report listing the elements for which no codes were found during the Selbeno import.
 * A90 fetches the rows from the database, A91 draws the page heading, A00 prepares tables and
 * sorting for result "t", and A01 prints one p01 line from it. Init defines the look of every row
 * key these methods print.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin {
    public class SELBENOBLEDY : ReportBase {
        /// <summary>
        /// Runs the database function kraty.import_selbeno_valid through a single SELECT and opens
        /// it as the current query.
        /// </summary>
        public void A90() {
            SqlSetCommand(" SELECT kraty.import_selbeno_valid() ");
            SqlOpenQuery();
        }

        /// <summary>
        /// Runs the NAGLOWEKKRA algorithm, then draws the 12-point Verdana title between two line
        /// moves. After that it prints the p21 caption and a p22 spacer row made only of spaces and
        /// tabs.
        /// </summary>
        public void A91() {
            RunAlgor("NAGLOWEKKRA");
            LineMove(1, 27);
            Draw("STR"            ,   "Błędy w imporcie Selbeno",   "Verdana"  ,  12,  0,  0,    0,    0,  70,  37, 0);
            LineMove(1, 17);


            DruP("p21",  "1", "Nie odnaleziono kodów dla następujących elementów");
            DruP("p22",  " ", "          \t\t\t\t\t\t\t\t   ");
        }

        public void A00() {
            // Resets the tables and week counter before the query and heading run. The 90 and 91
            // passed below match the numbers in the names A90 and A91.
            d06C  = Tabl(""); d07C  = Tabl("");
            Weeks = Tabl(0);  Weeke = Tabl(0);
            week_new = 0;

            RunAlgor(raportShort, 90);
            Header  (raportShort, 91);

            // TOrder and TKumul start empty, so SqlSorti gets no sort or running-total columns for
            // "t".
            TOrder   = Tabl(0);
            TKumul   = Tabl(0);

            SqlSorti("t", TOrder, TKumul);
        }

        public void A01() {
            // Prints a p01 row holding the first column, t[0].
            DruY("p01", " ", t[0]);
        }

        public override void Init() {

      // Each row key gets both a 3X and a 57X or 57Y style. Lowercase and uppercase keys are
      // registered separately.
      Rtf("p00", "3X"   , Fonts.CourierNew12, Alignment.Left_ , true, KnownColor.Red  , KnownColor.Red  , KnownColor.White);
      Rtf("p00", "57X"  , Fonts.CourierNew12, Alignment.Left_ , true, KnownColor.Red  , KnownColor.Red  , KnownColor.White);
      Rtf("p01", "3X"   , Fonts.CourierNew12, Alignment.Left_ , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "57Y"  , Fonts.CourierNew12, Alignment.Left_ , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "3X"   , Fonts.CourierNew12, Alignment.Right_, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "57X"  , Fonts.CourierNew12, Alignment.Right_, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "3X"   , Fonts.CourierNew12, Alignment.Right_, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "57X"  , Fonts.CourierNew12, Alignment.Right_, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "3X"   , Fonts.CourierNew12, Alignment.Left_ , true, KnownColor.Red  , KnownColor.Red, KnownColor.White);
      Rtf("P00", "57X"  , Fonts.CourierNew12, Alignment.Left_ , true, KnownColor.Red  , KnownColor.Red, KnownColor.White);
      Rtf("P01", "3X"   , Fonts.CourierNew12, Alignment.Left_ , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "57Y"  , Fonts.CourierNew12, Alignment.Left_ , true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rozmiar(0,0);
      Skala(100,100);

      // Every printed row key gets a brown row format and brown top and bottom borders.
      FormatRow("p01",1,0,0,0,0, Fonts.CourierNew12, KnownColor.Brown);
      TopBorder("p01",0,2,1,0, KnownColor.Brown); BottomBorder("p01",0,2,0,0,0, KnownColor.Brown);
      FormatRow("p21",2,0,0,0,0, Fonts.CourierNew12, KnownColor.Brown);
      TopBorder("p21",0,2,1,0, KnownColor.Brown); BottomBorder("p21",0,2,0,0,0, KnownColor.Brown);
      FormatRow("p22",1,0,0,0,0, Fonts.CourierNew12, KnownColor.Brown);
      TopBorder("p22",0,2,1,0, KnownColor.Brown); BottomBorder("p22",0,2,0,0,0, KnownColor.Brown);
      FormatRow("P01",0,0,0,0,0, Fonts.CourierNew12, KnownColor.Brown);
      TopBorder("P01",0,2,1,0, KnownColor.Brown); BottomBorder("P01",0,2,0,0,0, KnownColor.Brown);
        }
    }
}

/*
 * Builds an RTF listing of department codes and descriptions. A00 resets the line counter, runs
 * the query in A90, requests the header and hands the rows to SqlSorti, while A01 prints one
 * numbered line per row. A91 sets the report title and prints the column heading. Init defines
 * three-cell formats for the p21 heading, the p01 rows and a red p00 style.
 */
using System.Drawing;

namespace QualaTro.Report.H1.HrSlowniki
{
    public class BHS02DRU: QualaTro.Algor.ReportBase
    {
        #region SQLe
        public void A90()
        {
            // The two selected columns reach A01 in this order, as t[0] and t[1]; ordering by
            // idodd fixes the order of the printed lines.
            SqlSetCommand(@" SELECT idodd as oddział, opis FROM :select ORDER BY idodd ");
            SqlOpenQuery();
        }
        #endregion

        #region headery
        public void A91() // Header 
        {
            raport_strona = true;
            raport_move = true;

            raport_nazwa = "Wykaz oddziałów";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            // The shared header algorithm runs first, and the p21 column heading is printed after
            // it.
            RunAlgor("NAGLOWEK0");

            
            // The three heading texts fill the 4X, 6X and 51X cells that Init defines for p21.
            DruP( "p21", "Lp.", "Kod", "Nazwa oddziału");

        }
        #endregion

        #region A0 - głowna procedura
        public void A00()
        {
            // p1 holds the running line number, and resetting it here restarts numbering on every
            // run.
            p1 = 0;
            raport = "BHS02DRU";
            A90();
            // 91 is the number of the A91 header method.
            Header(raport, 91);
            tp = Tabl(2,3,4);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            // The row set is named "t", the same array A01 reads its columns from.
            SqlSorti("t", TOrder, TKumul);
        }

        public void A01()
        {
            // Incrementing before printing numbers the first row 1, the second 2, and so on.
            p1 = p1 + 1;
            DruP("p01", p1, t[0], t[1]);
        }
        #endregion

        /// <summary>
        /// Init rtf
        /// </summary>
        public override void Init()
        {
            #region formatki rtf
            // Each style gets three cells, 4X, 6X and 51X wide, for the line number, the code and
            // the name.
            Rtf("p21", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "6X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "51X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "6X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "51X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p01", "4X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "6X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "51X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            #endregion

            #region p01
            FormatRow("p01", 4, 0, 0, 0, 0, Algor.Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 3, 0, 0, KnownColor.Black);
            BottomBorder("p01", 0, 3, 0, 0, 0, KnownColor.Black);
            #endregion

            #region p21
            // p21 differs from p01 only in the fourth and fifth FormatRow arguments and the fourth
            // border argument, which are 3 here instead of 0.
            FormatRow("p21", 4, 0, 0, 3, 3, Algor.Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 3, 0, 3, KnownColor.Black);
            BottomBorder("p21", 0, 3, 0, 3, 0, KnownColor.Black);
            #endregion
        }
    }
}

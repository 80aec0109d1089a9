/*
 * Prints a numbered list report whose rows come from an SQL query. Init registers the cell styles
 * and borders for header and data rows. A00 reads the date from the toolbar, opens the query
 * through A90 and sorts the result into t. A91 builds the dated title and prints two header rows.
 * A01 prints one data row per call. The counter lp is shared between them: A00 zeroes it and each
 * A01 call raises it before printing.
 */
using QualaTro.Algor;
using System.Drawing;
namespace QualaTro.Report.M1.MgStrefa3
{
    public class WYNLOS : ReportBase
    {
        public override void Init()
        {
            // Each row kind gets five column styles in order, matching the five values that DruP
            // and DruY pass per row. The widths are 3X, 33X, 30X, 11X and 11X.
            Rtf("n00", "3X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n00", "33X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n00", "30X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n00", "11X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n00", "11X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

            Rtf("n01", "3X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n01", "33X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n01", "30X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            // n01 differs from n00 only in the smaller font of its last two columns, which hold
            // the long header captions; n02 shrinks them further.
            Rtf("n01", "11X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n01", "11X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

            Rtf("n02", "3X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n02", "33X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n02", "30X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n02", "11X", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n02", "11X", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            //**************************************************************************************************
            Rtf("p00", "3X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The data row kinds use the Y widths for the second and third columns. p00 is red,
            // while p01 and P01 are black.
            Rtf("p00", "33Y", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "30Y", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "3X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "33Y", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "30Y", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01 is registered apart from p01 with identical column styles; the two differ only
            // in the FormatRow and border arguments below.
            Rtf("P01", "3X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "33Y", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "30Y", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "11X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "11X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            FormatRow("n01", 2, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("n01", 0, 5, 0, 0, KnownColor.Black);
            BottomBorder("n01", 0, 5, 0, 0, 0, KnownColor.Black);

            FormatRow("n02", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("n02", 0, 5, 0, 0, KnownColor.Black);
            BottomBorder("n02", 0, 5, 0, 0, 0, KnownColor.Black);

            FormatRow("p01", 1, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            TopBorder("p01", 0, 5, 0, 5, KnownColor.Black);
            BottomBorder("p01", 0, 5, 0, 5, 0, KnownColor.Black);

            TopBorder("P01", 0, 5, 0, 2, KnownColor.Black);
            BottomBorder("P01", 0, 5, 0, 2, 0, KnownColor.Black);
        }
        public void A90()
        {
            // The joins refer to the alias xxx, so whatever replaces :select must expose that
            // alias with id_mg_lokalizacja and id_mg_magazyny columns.
            s1 = @"
            	SELECT
                 	 opis,
            	      coalesce(nazwa,'')||' - '||coalesce(magazyn,''),
            		 data
            	FROM :select
            	JOIN mg_lokalizacja lok ON lok.id = xxx.id_mg_lokalizacja
            	LEFT JOIN mg_magazyny mag ON mag.id = xxx.id_mg_magazyny
               ";
            SqlSetCommand(s1);
            SqlOpenQuery(0,null);

        }
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            // The title depends on data, which A00 reads before anything else. The day and month
            // are zero-padded and separated by dots.
            raport_nazwa = "Plan sprzedaży " + Format(data,"dd.MM.yyyy");
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0", 0);
            // The two DruP calls form a two-line header. Their last two cells stack the captions
            // above the empty cells that A01 leaves in each data row.
            DruP("n01", "Lp   ", "Rejon", "Nazwisko", "Godz. kontr.", "Godz. kontr.");
            DruP("n02", "     ", "     ", "        ", "podpis sprzed.", "podpis sprzed.");
        }
        public void A00()
        {
            data = GetToolStripValue("SR05", "SR05_data");
            raport = "WYNLOS";
            A90();
            Header(raport,91);
            // lp is reset here, so numbering starts at 1 on every run of the report.
            lp = 0;
            // TOrder and TKumul are both built from Tabl(0) before being handed to SqlSorti
            // together with the target name t.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t",TOrder, TKumul); 
        }
        public void A01()
        {
            lp = lp + 1;
            // The first A01 call prints 1. The second and third columns take t[0] and t[1], and
            // the last two cells stay blank under the header captions.
            DruY("p01", lp, t[0], t[1], "", "");
        }
    }
}

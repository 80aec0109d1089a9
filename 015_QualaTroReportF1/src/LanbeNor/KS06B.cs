/*
 * Builds a numbered two-column table of dates and percentages read by a SQL query. A00 drives the
 * run: it resets the line counter p1 and the start and end texts, loads the query through A90, and
 * prints the title and column headings once through A91 while selekcja is true. It then registers
 * 91 and 92 with Header and Footer, the same numbers as A91 and A92, and sorts the loaded rows
 * into "t". A01 prints one data row per call from t and advances p1. Init defines the row styles
 * whose names every DruP call uses.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.LanbeNor
{
    public class KS06B : ReportBase
    {
        /// <summary>
        /// Loads the report rows: the date column is formatted as text with day, month and
        /// four-digit year separated by dots, and procent is passed through unchanged; ":select" is
        /// left for SqlSetCommand to fill.
        /// </summary>
        public void A90()
        {
            //Wczytanie danych z &quot;tabl&quot;: Odsetki budżetowe (11).
            s1 = @"
            select
            	to_char(xxx.data,'dd.mm.yyyy'::text)      as data,
            	xxx.procent				  as procent
            		from :select
            ";
            // The command must be set before SqlOpenQuery opens it; A00 calls this before A91 and
            // before sorting, so the rows exist when printing starts.
            SqlSetCommand(s1);
            SqlOpenQuery(0);
        }

        /// <summary>
        /// Prints the report heading: the start-text row p07, then two heading rows that together
        /// give the three column titles.
        /// </summary>
        public void A91()
        {
            //Parametry kreatora raport&oacute;w.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Odsetki budżetowe";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            // NAGLOWEK0 runs before any p-row is printed, so its output comes first.
            RunAlgor("NAGLOWEK0");
            // pocz_rap holds "Początek raportu" only during A00's own call; later calls of A91
            // print this row with an empty text.
            DruP("p07",pocz_rap);
            LineMove(1, 2);
            // The three titles after the style name match the three p01 cells defined in Init; p02
            // continues them on a second line.
            DruP(new String[] { "p01", "Lp.", "Data", "Procent" });
            DruP(new String[] { "p02", " ", "obowiązywania", "odsetek" });
        }

        /// <summary>
        /// kon_rap stays empty until the end of A00, so this row shows "Koniec raportu" only when
        /// A92 runs after setup has finished.
        /// </summary>
        public void A92()
        {
            DruP("p08",kon_rap);
        }

        public void A00()
        {
            // Numbering starts at 1, so the first row A01 prints is numbered 1.
            p1 = 1;
            pocz_rap = "Początek raportu";
            kon_rap = "";
            raport = "KS06B";
            A90();
            // selekcja is true only around the direct call of A91 and is switched off again before
            // the header is registered.
            selekcja = true;
            A91();
            selekcja = false;
            Header(raport, 91);
            Footer(raport, 92);
            // Cleared after the first heading so repeated headers don't print the start text
            // again.
            pocz_rap = "";
            //Definicja tablicy: Niepusty rekord (3).
            TOrder = Tabl(0);
            //Definicja tablicy: Niepusty rekord (3).
            TKumul = Tabl(0);
            // Sorts the loaded rows into "t", the table that A01 reads, using the order and
            // cumulation tables just defined.
            SqlSorti("t", TOrder, TKumul);
            kon_rap = "Koniec raportu";
        }

        /// <summary>
        /// Prints one data row: the current number, then t[0] and t[1], in the same order as the
        /// data and procent columns of A90's select.
        /// </summary>
        public void A01()
        {
            // Nastepny numer linii.
            DruP("p03", p1, t[0], t[1]);
            // Advancing after the print gives consecutive numbers: rows print as 1, 2, 3 in the
            // order A01 is called.
            p1 = p1 + 1;
        }

        public void A02()
        {
            //Aktywność algorytmu: Ksiąg.wiar - ZESTAWIENIE ODSETEK BUDŻETOWYCH.
            p2 = 1;
        }

        public void A99()
        {
            //Powr&oacute;t do aktywności algorytmu.
            x = 1;
        }

        /// <summary>
        /// Each Rtf line adds one cell to the named row style, with its width string, font,
        /// alignment and colours; the number of Rtf lines for a style matches the number of values
        /// that DruP passes for it.
        /// </summary>
        public override void Init()
        {
            // The x00 to x04 styles use Courier New 10 with three cells each, in dark slate grey.
            Rtf("x00","37X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x00","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x00","43X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x01","37X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x01","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x01","43X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x02","37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x02","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x02","43X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x03","37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x03","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x03","43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x04","37X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x04","5X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x04","43X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            // The p00 to p03 styles each get three cells in Arial 9, one for each of the line
            // number, date and percent columns.
            Rtf("p00","3X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","12X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","12X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","3X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","12X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","12X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","3X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","12X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","12X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // In p03 the number cell is left-aligned, the date cell centred and the percent cell
            // right-aligned.
            Rtf("p03","3X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","12X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","12X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // p07 and p08 get five cells each, with the first one the widest; the single text
            // passed by A91 and A92 goes into this layout.
            Rtf("p07","24X",Fonts.Arial9,Alignment.Center,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p07","1X",Fonts.Arial9,Alignment.Left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p07","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p07","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p07","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p08","24X",Fonts.Arial9,Alignment.Center,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p08","1X",Fonts.Arial9,Alignment.Left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p08","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p08","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p08","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Skala(1,97);
            SeparatorBeforeFirstColumn("x04");
            // Row spacing, font and border settings for the x rows follow the cell definitions
            // above.
            FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
            BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
            FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("p07");
            SeparatorBeforeFirstColumn("p08");
            // p01, p02 and p03 get the same top and bottom border arguments, so the heading rows
            // and data rows share one black frame.
            FormatRow("p01",2,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p01",0,3,0,3,KnownColor.Black);
            BottomBorder("p01",0,3,0,3,0,KnownColor.Black);
            FormatRow("p02",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p02",0,3,0,3,KnownColor.Black);
            BottomBorder("p02",0,3,0,3,0,KnownColor.Black);
            FormatRow("p03",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p03",0,3,0,3,KnownColor.Black);
            BottomBorder("p03",0,3,0,3,0,KnownColor.Black);
        }
    }
}

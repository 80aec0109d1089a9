/*
 * Builds a list report with a numbered table of people. A00 drives the setup: it resets the row
 * counter, sets the start and end texts, builds and opens the SQL query in A90, and runs the
 * table-header method A91 while selekcja is true. It then registers Header and Footer with the
 * numbers 91 and 92, which match the suffixes of A91 and A92. A01 prints one numbered row and
 * advances the counter. A92 prints the closing row. Init declares the cell widths, alignment,
 * fonts and borders for every row style that these methods name in DruP.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.LanbeNor
{
    public class KS03S : ReportBase
    {
        /// <summary>
        /// Builds and opens the query. A00 calls it before A91 and before the SqlSorti setup.
        /// </summary>
        public void A90()
        {
            // Selects five columns. A01 prints t[0] to t[4], and A91 labels them NIP, Numer,
            // Nazwisko, Imię and Pesel, in that same order. If a column is added, removed or moved
            // here, change both places to match.
            s1 = $@"
            	SELECT xxx.nip,
            		  xxx.pride,
            		  xxx.nazwisko,
            		  xxx.imie,
            		  xxx.pesel
            	FROM :select
            ";
            // The command text must be set before SqlOpenQuery runs, because the query is opened
            // from it.
            SqlSetCommand(s1);
            SqlOpenQuery(0);
        }
        /// <summary>
        /// Prints the top of the table. The p07 row shows pocz_rap, which A00 sets to "Początek
        /// raportu" before its first call and then clears to "". If this method runs again after
        /// A00, its p07 row is blank.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zleceniobiorcy";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            // Runs the "NAGLOWEK0" algorithm before the report's own rows are printed.
            RunAlgor("NAGLOWEK0");
            DruP("p07",pocz_rap);
            LineMove(1,2);
            // The first header row has six cells, in the same order as the six cells of p01 in
            // Init. "Lp." sits over the running number that A01 prints.
            DruP("p01","Lp.", "NIP", "Numer", "Nazwisko", "Imię", "Pesel");
            // The second header row continues the labels. Only the third cell has text, which puts
            // "ewidencyjny" under "Numer" to form a two-line caption. The other cells are blank so
            // the row still fills all six columns.
            DruP("p02"," ", " ", "ewidencyjny", " ", " ", "     ");
        }
        /// <summary>
        /// Prints the closing row. kon_rap is " " until the last step of A00 sets it to "Koniec
        /// raportu", so a p08 row printed before then shows only a blank.
        /// </summary>
        public void A92()
        {
            DruP("p08",kon_rap);
        }
        /// <summary>
        /// Sets up the report. The order of steps matters: pocz_rap must be set before A91 runs and
        /// cleared after it, and kon_rap is only given its final text at the end.
        /// </summary>
        public void A00()
        {
            // Starts row numbering at 1, so the first row that A01 prints is "1" and the second is
            // "2".
            p1=1;
            pocz_rap = "Początek raportu";
            kon_rap = " ";
            raport = "KS03S";
            A90();
            // selekcja is true only while A91 runs here, then set back to false.
            selekcja = true;
            A91();
            selekcja = false;
            Header(raport,91);
            Footer(raport,92);
            pocz_rap = "";
            // Both tables are built with Tabl(0) and passed to SqlSorti together with the name
            // "t". A01 indexes t.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
            kon_rap = "Koniec raportu";
        }
        /// <summary>
        /// Prints one data row with the p03 style: the counter p1, then five values. After the call
        /// p1 goes up by one, so rows are numbered 1, 2, 3, and so on in the order this method is
        /// called.
        /// </summary>
        public void A01()
        {
            DruP("p03", p1, t[0], t[1], t[2], t[3], t[4]);
            p1 = p1 + 1;
        }
        /// <summary>
        /// Defines the row styles. Each DruP call must pass as many values as its style has cells.
        /// The p01 to p04 styles have six cells each, with widths 4X, 10X, 12X, 26X, 21X and 13X.
        /// p07 and p08 have three cells: 10X, 1X and 18X.
        /// </summary>
        public override void Init()
        {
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
            Rtf("p00","4X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","10X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","12X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","26X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","21X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","13X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","4X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","10X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","12X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","26X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","21X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","13X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","4X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","10X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","12X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","26X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","21X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","13X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // In data rows, the Lp. and Numer cells are aligned left, NIP and Pesel right, and
            // Nazwisko and Imię centred. The header styles p01 and p02 align every cell left.
            Rtf("p03","4X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","10X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","12X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","26X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","21X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","13X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p04","4X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p04","10X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p04","12X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p04","26X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p04","21X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p04","13X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // p07 and p08 use identical settings, so the start row and the end row look the same.
            Rtf("p07","10X",Fonts.Arial9,Alignment.Center,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p07","1X",Fonts.Arial9,Alignment.Left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p07","18X",Fonts.Arial9,Alignment.None,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p08","10X",Fonts.Arial9,Alignment.Center,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p08","1X",Fonts.Arial9,Alignment.Left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p08","18X",Fonts.Arial9,Alignment.None,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            SeparatorBeforeFirstColumn("x04");
            FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
            BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
            FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("p07");
            SeparatorBeforeFirstColumn("p08");
            // p01 to p04 get the same font, colour and border calls. The only difference is that
            // p01 has 2 as the first FormatRow argument, where p02 to p04 have 1.
            FormatRow("p01",2,0,0,0,6,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p01",0,6,0,3,KnownColor.Black);
            BottomBorder("p01",0,6,0,3,0,KnownColor.Black);
            FormatRow("p02",1,0,0,0,6,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p02",0,6,0,3,KnownColor.Black);
            BottomBorder("p02",0,6,0,3,0,KnownColor.Black);
            FormatRow("p03",1,0,0,0,6,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p03",0,6,0,3,KnownColor.Black);
            BottomBorder("p03",0,6,0,3,0,KnownColor.Black);
            FormatRow("p04",1,0,0,0,6,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p04",0,6,0,3,KnownColor.Black);
            BottomBorder("p04",0,6,0,3,0,KnownColor.Black);
        }
    }
}

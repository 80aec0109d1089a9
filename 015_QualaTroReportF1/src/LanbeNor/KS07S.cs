/*
 * Builds a one-record report for the sl_robo row whose id matches the KS07.id parameter. A00
 * drives the run: it sets the shared strings and counter, calls A90 to load the row into Dane,
 * then calls A91 to draw the labelled page before calling Header, Footer and SqlSorti. Dane links
 * the steps: A91 prints elements 0 to 3, and A01 prints element 4 below the position A91 saved in
 * poz_y. Init defines the row templates p00, p01, p07 and p08 that the DruP calls print with.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.LanbeNor {
    public class KS07S :ReportBase {
        public  void A90()
        {
            // The five columns, in this order, become Dane[0] to Dane[4]. The dates are converted
            // to dd.mm.yyyy text in the query, so they print as returned.
            s1 = @"
            	SELECT
            		xxx.nr_robo,
            		xxx.opis,
            		to_char(xxx.d_zawarcia,'dd.mm.yyyy'::text),
            		to_char(xxx.d_zakonczenia,'dd.mm.yyyy'::text),
            		xxx.inf_dodatkowe
            	FROM sl_robo xxx
            	WHERE xxx.id=:KS07.id
            ";
            SqlSetCommand(s1 );
            SqlOpenQuery(0, null);
            // The cast throws if the result is not an object array. A null result leaves Dane
            // null, and the first Dane access in A91 then fails.
            Dane = (object[])ReadSelect(0);
        }
        public  void A91()
        {raport_strona = true;
           raport_move = true;
           raport_nazwa = "Wykaz robót - pojedyncza pozycja";
           raport_nazwa_rm1 = "";
           raport_nazwa_rm2 = "";
           raport_selekcja = true;
           RunAlgor("NAGLOWEK0",  0 );
                // In A00, pocz_rap still holds its start text when this runs. A00 clears it right
                // afterwards, so a later call would print an empty string.
                DruP("p07",pocz_rap);
            LineMove(1, 5);
              // Labels sit at x 20 on rows y 35, 40, 45 and 50. Each value below shares its
              // label's y, with x moved past the label text; for example, Dane[1] goes at x 40, y
              // 40, beside the label at x 20.
              Draw("STR","Numer roboty:","Verdana",12,0,0,0,0,20,35,0);
              Draw("STR","Opis:","Verdana",12,0,0,0,0,20,40,0);
              Draw("STR","Data zawarcia:","Verdana",12,0,0,0,0,20,45,0);
              Draw("STR","Data zakończenia:","Verdana",12,0,0,0,0,20,50,0);
              Draw("STR",Dane[0],"Verdana",12,1,0,0,0,55,35,0);
              Draw("STR",Dane[1],"Verdana",12,1,0,0,0,40,40,0);
              Draw("STR",Dane[2],"Verdana",12,1,0,0,0,55,45,0);
              Draw("STR",Dane[3],"Verdana",12,1,0,0,0,65,50,0);
              // Only the label is drawn here; its value, Dane[4], is printed by A01.
              Draw("STR","Informacje dodatkowe:",
                                  "Verdana",12,0,0,0,0,30,60,0);
              // A01 positions its text relative to this saved y.
              poz_y=GetPosY();
        }

        public  void A92()
        {
             // A00 sets kon_rap to a single space at the start and replaces it at the end.
             DruP("p08",kon_rap);
        }
        public  void A00()
        {
        // A01 increments this row counter.
        p1 = 1;
        pocz_rap = "Poczatek raportu";
        kon_rap = " ";
        raport = "KS07S";
        // A90 must run before A91, because A91 reads Dane.
        A90();
        A91();
          Header(raport, 91);
          Footer(raport, 92);
        pocz_rap = "";
        TOrder = Tabl(0);
        TKumul = Tabl(0);
          SqlSorti("t", TOrder, TKumul);
        kon_rap = "Koniec raportu";
        }

        public  void A01()
        {
             // Starts 10 units below the point A91 reached.
             LineMove(1, poz_y + 10);
                 // Dane[4] is passed as the third value, with blanks around it.
                 DruP("p01",  " ",  " ", Dane[4], " ", "");
                                  p1 = p1 + 1;
        }
        public override void Init()
        {
            Rtf("p00", "4X",
                 Fonts.Arial9, Alignment.Left, false,
                 KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00", "7X",
                 Fonts.Arial9, Alignment.Left, true,
                 KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "66X",
                 Fonts.Arial9, Alignment.Left, true,
                 KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X",
                 Fonts.Arial9, Alignment.ExtendLeft, false,
                 KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X",
                 Fonts.Arial9, Alignment.ExtendLeft, false,
                 KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "66Y",
                 Fonts.Arial9, Alignment.Left, false,
                 KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p07 and p08 get the same five CadetBlue columns, so their rows share one layout.
            Rtf("p07", "10X",
                 Fonts.Arial9, Alignment.Left, false,
                 KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "1X",
                 Fonts.Arial9, Alignment.ExtendLeft, false,
                 KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "18X",
                 Fonts.Arial9, Alignment.Center, false,
                 KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "1X",
                 Fonts.Arial9, Alignment.ExtendLeft, true,
                 KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "1X",
                 Fonts.Arial9, Alignment.ExtendLeft, true,
                 KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "10X",
                 Fonts.Arial9, Alignment.Left, false,
                 KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "1X",
                 Fonts.Arial9, Alignment.ExtendLeft, false,
                 KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "18X",
                 Fonts.Arial9, Alignment.Center, false,
                 KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "1X",
                 Fonts.Arial9, Alignment.ExtendLeft, true,
                 KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "1X",
                 Fonts.Arial9, Alignment.ExtendLeft, true,
                 KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // Disables the leading separator on all four templates.
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p01", false);
            SeparatorBeforeFirstColumn("p07", false);
            SeparatorBeforeFirstColumn("p08", false);
            // Of the four templates, only p01 gets this row formatting and top and bottom borders.
            FormatRow("p01", 0, 0, 0, 0,
                       6, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 5, 0, 3, KnownColor.Black);
            BottomBorder("p01", 0, 5, 0, 3, 0, KnownColor.Black);
        }
    }
}

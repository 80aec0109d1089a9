/*
 * Lists the counterparties touched by a renumbering. A90 joins the renumeracja table to kontr on
 * the old number and opens that query, and A91 sets the report title and prints the column
 * headers. A00 runs the report: it resets the row counter, opens a text output, opens the query,
 * emits the header, passes the rows through SqlSorti and finally saves the text as
 * nowikontrahenci.csv. A01 prints one numbered row from t and, when pole_new contains UZUPEŁNIĆ,
 * also appends a comma-separated line to the text output. Init defines the nine-cell formats and
 * borders that both kinds of rows use.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.A1.AdAdministracja
{
   /// <summary>
   /// All state the methods share (s1, t, p1, the raport flags) lives in fields inherited from
   /// ReportBase.
   /// </summary>
   public class RENKONTR : QualaTro.Algor.ReportBase
   {
       public void A90()
       {
            // Inner JOIN, so a renumeracja row whose pole_old matches no kontr.nr_kontr produces
            // no output. coalesce turns null nazwa2, nazwa3 and ulica into empty strings; nip,
            // skrot, nazwa1, kod and poczta are returned as stored and can still be null.
            s1 = @"
            	SELECT
            			nip,
            			skrot,
            			nazwa1,
            			coalesce(nazwa2,''),
            			coalesce(nazwa3,''),
            			coalesce(ulica,''),
            			kod,
            			poczta,
            			pole_new
            	FROM  renumeracja xxx
            	JOIN kontr ktr ON ktr.nr_kontr = xxx.pole_old
               ";
            // The query must be open before A00 reaches Header and SqlSorti, which is why A00
            // calls A90 before them.
            SqlSetCommand(s1);
            SqlOpenQuery(0);
       }
       public void A91()
       {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = @"Wykaz nowych kontrahentów";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            // The shared header block comes first, above the column headers printed next.
            RunAlgor("NAGLOWEK0", 0);
            // There are nine labels, one for each cell defined for p21 in Init. Adding a column
            // needs both a label here and an Rtf line there.
            DruP("p21","Lp.","NIP","Skrót","Nazwa1","Nazwa2","Nazwa3","Ulica","Kod","Poczta");
            // A blank second header line in style p22, also nine cells so it lines up under p21.
            DruP("p22"," ","   ","     ","      ","      ","      ","     ","   ","      ");
       }
       public void A00()
       {
            // p1 feeds the Lp. column in A01. Starting at 1 means the first printed row is
            // numbered 1.
            p1 = 1;
            // The output is opened before any row can reach TxtWrite in A01.
            TxtOpen();
            raport = "RENKONTR";
            selekcja = true;
            A90();
            Header(raport,91);
            tp = Tabl(2,3,4);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder,TKumul);
            // The save runs only after the whole SqlSorti pass, so the file holds every line A01
            // appended.
            TxtSave(@"C:","nowikontrahenci.csv");
        }
       public void A01()
       {
              	// Against the SELECT in A90, t[0] to t[7] are nip, skrot, nazwa1, nazwa2, nazwa3,
              	// ulica, kod and poczta. Together with p1 they fill the nine cells of p01.
              	DruY("p01",p1,t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7]);
              	// The test trims pole_new and then looks for the word anywhere in it. For example,
              	// "  DO UZUPEŁNIĆ " matches, but a plain new number does not.
              	if (Contains(Trim(t[8]), "UZUPEŁNIĆ"))
                {
                  		// The second field is left empty and the line ends with a comma. For
                  		// example, values N,S,A,B,C,U,K,P give "N,,S,A,B,C,U,K,P,". Neither Lp.
                  		// nor pole_new is written.
                  		TxtWrite(t[0]+",," + t[1]+ "," + t[2]+ "," + t[3]+ "," + t[4]+ "," + t[5]+ "," + t[6]+ "," + t[7]+ "," );
                }
                // The counter advances after both outputs, so every printed row is numbered,
                // whether or not it was exported.
                p1 += 1;
       }
        // Dodatkowe funkcje wymagane przez algorytm /////////////////
        // Tu należy umieścić wszystkie funkcje używane w algorytmie
        // Jeżeli jest to wymagane to należy zadeklarować odpowiednie
        // formaty wierszy a następnie uzupełnić funkcję Init()
        public override void Init()
        {
            // Every row style gets the same nine widths in the same order: 2X, 12X, 15X, 20X, 14X,
            // 13X, 20X, 7X, 20X. Keep them in step across styles and with the nine values passed
            // to DruP and DruY.
            Rtf("p21", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 repeats the nine cells with Red instead of Black in the first two colour
            // arguments.
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Page margins are set once, before the row formats below.
            MarginesInit(0, 5, 5, 2);
			// The data styles p01 and p02 share identical row and border settings.
			FormatRow("p01",1,0,0,0,0,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			TopBorder("p01",0,9,0,0,System.Drawing.KnownColor.Black);
			BottomBorder("p01",0,9,0,0,0,System.Drawing.KnownColor.Black);
			FormatRow("p02",1,0,0,0,0,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			TopBorder("p02",0,9,0,0,System.Drawing.KnownColor.Black);
			BottomBorder("p02",0,9,0,0,0,System.Drawing.KnownColor.Black);
			// The header styles differ from the data styles in the fourth and fifth FormatRow
			// arguments and the fourth border argument. p21 also passes 2 rather than 1 as its
			// second argument.
			FormatRow("p21",2,0,0,1,1,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			TopBorder("p21",0,9,0,1,System.Drawing.KnownColor.Black);
			BottomBorder("p21",0,9,0,1,0,System.Drawing.KnownColor.Black);
			FormatRow("p22",1,0,0,1,1,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			TopBorder("p22",0,9,0,1,System.Drawing.KnownColor.Black);
			BottomBorder("p22",0,9,0,1,0,System.Drawing.KnownColor.Black);
        }
    }
}

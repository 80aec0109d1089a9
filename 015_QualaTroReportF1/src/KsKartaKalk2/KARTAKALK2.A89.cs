/*
 * Builds the column layout of a calculation report from the column codes in TKol. Each code adds a
 * segment to four row templates and a heading to TTytul. Codes 1, 4, 7, 10, 13 and 14 give wide
 * amount columns, and every other code gives a narrow percentage column. The templates are then
 * registered under row names and given row formatting, borders and fonts, and GetReportV and
 * SetOrientation run last.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsKartaKalk2
{
    public partial class KARTAKALK2: ReportBase
    {
        public void A89()
        {
            // TTytul and TPuste start with leading cells, and the loop adds one entry per column
            // to each.
            TTytul  = Tabl("","Tytuł pozycji kalkulacyjnej");
            TPuste  = Tabl("","","");
            // Holds the TKol count before the loop. It is compared with the 1-based counter i so
            // that only the last column closes with "|" instead of "!".
            maxkol  = TablCount(TKol);

            // Every template starts with the same prefix. b_pa picks a longer first segment, and
            // dl_napis sets how many "X" characters follow.
            rtf1=( (b_pa)?"|4ZZZZZ!":"|4X!")+"4Y"
+PadRight("", dl_napis,"X")
+"|";
            // The four templates share this prefix and differ only in the per-column segments
            // appended below.
            rtf2=rtf1; rtf3=rtf1; rtf4=rtf1;
            i=0;

            foreach (var kol in TKol)
            {
                i++;
                if (kol == 1 || kol == 4 || kol == 7 || kol == 10 || kol == 13 || kol == 14)
                {
                    rtf1 += "5XXXXXXXXXXXXX"+ (i==maxkol ? "|" : "!");
                    // rtf2 prints zero as 0.00, while the empty third format section in rtf3
                    // leaves zero cells blank.
                    rtf2 += "6{####### ### ##0.00;-####### ### ##0.00;0.00}"+ (i==maxkol ? "|" : "!");
                    rtf3 += "6{####### ### ##0.00;-####### ### ##0.00;    }"+ (i==maxkol ? "|" : "!");
                    rtf4 += "4XXXXXXXXXXXXX"+ (i==maxkol ? "|" : "!");

                    if (kol == 1)
                    {
                        // An empty tkolN falls back to the fixed default heading; the same rule
                        // holds for the five branches below.
                        TTytul = TablAdd(TTytul, tkol1=="" ? "Kwota m-c" : tkol1);
                    }
                    else if (kol == 4)
                    {
                        TTytul = TablAdd(TTytul, tkol2=="" ? "Kwota nar." : tkol2);
                    }
                    else if (kol == 7)
                    {
                        TTytul = TablAdd(TTytul, tkol3=="" ? "Kwota ogółem" : tkol3);
                    }
                    else if (kol == 10)
                    {
                        TTytul = TablAdd(TTytul, tkol4=="" ? "Kwota planu" : tkol4);
                    }
                    else if (kol == 13)
                    {
                        TTytul = TablAdd(TTytul, tkol5=="" ? "Plan-Wykonanie r." : tkol5);
                    }
                    else if (kol == 14)
                    {
                        TTytul = TablAdd(TTytul, tkol6=="" ? "Plan-Wykonanie og." : tkol6);
                    }
                }
                else
                {
                    rtf1 += "5XXXXX"+ (i==maxkol ? "|" : "!");
                    rtf2 += "6{####0.00;-####0.00; }"+ (i==maxkol ? "|" : "!");
                    rtf3 += "6{####0.00;-####0.00; }"+ (i==maxkol ? "|" : "!");
                    rtf4 += "4XXXXX"+ (i==maxkol ? "|" : "!");

                    // Narrow columns with codes 2, 5, 8 or 11 are headed "% K", and any other
                    // narrow code is headed "% Z".
                    if (kol == 2 || kol == 5 || kol == 8 || kol == 11)
                    {
                        TTytul = TablAdd(TTytul, "% K");
                    }
                    else
                    {
                        TTytul = TablAdd(TTytul, "% Z");
                    }
                }

                // Keeps TPuste growing in step with TTytul, with one blank per column.
                TPuste = TablAdd(TPuste,"");
            }

            // For TKol {1, 2, 13}, the loop ends with i = 3 = maxkol on code 13, and maxkol then
            // becomes 5. The border and font loops below span this widened count.
            maxkol +=2;

            // Rows p21 and p00 use rtf1, p01 to p06 use rtf2, p09 and p10 use rtf3, and p11 uses
            // rtf4.
            Rtf("p21",rtf1);

            Rtf("p00", rtf1);
            Rtf("p01", rtf2);
            Rtf("p02", rtf2);
            Rtf("p03", rtf2);
            Rtf("p04", rtf2);
            Rtf("p05", rtf2);
            Rtf("p06", rtf2);
            Rtf("p09", rtf3);
            Rtf("p10", rtf3);
            Rtf("p11", rtf4);


            FormatRow("p21",4,0,0,2,2);
            FormatRow("p01",0,0,0,0,0);
            FormatRow("p02",0,0,0,2,2);
            FormatRow("p03",1,0,0,2,2);
            FormatRow("p04",0,0,0,4,2);
            FormatRow("p05",4,0,0,5,2);
            FormatRow("p06",4,0,0,5,2);
            FormatRow("p09",0,0,0,0,0);
            FormatRow("p10",1,0,0,4,2);
            FormatRow("p11",0,0,0,2,2);
                        
            TopBorder("p21",0,maxkol,2,2);
            BottomBorder("p21",0,maxkol,2,2);
                                    
            TopBorder("p01",0,maxkol,1,1);
            BottomBorder("p01",0,maxkol,1,1);
            TopBorder("p02",0,maxkol,1,2);
            BottomBorder("p02",0,maxkol,1,2);
            TopBorder("p03",0,maxkol,1,2);
            BottomBorder("p03",0,maxkol,1,2);
            TopBorder("p04",0,maxkol,1,2);
            BottomBorder("p04",0,maxkol,1,2);
            TopBorder("p05",0,maxkol,1,3);
            BottomBorder("p05",0,maxkol,1,3);
            TopBorder("p06",0,maxkol,1,4);
            BottomBorder("p06",0,maxkol,1,4);
            TopBorder("p09",0,maxkol,1,1);
            BottomBorder("p09",0,maxkol,1,1);
            TopBorder("p10",0,maxkol,1,3);
            BottomBorder("p10",0,maxkol,1,3);
            TopBorder("p11",0,maxkol,2,2);
            BottomBorder("p11",0,maxkol,2,2);
            
                // Fonts are set for every column up to the widened maxkol. Rows p09 and p10 get no
                // font here.
                for (int tc=0; tc<maxkol; tc++)
                {
                  FontColumn("p21",tc,"Verdana",9,0);
                  FontColumn("p00",tc,"Verdana",9,0);
                  FontColumn("p01",tc,"Arial",9,0);
                  FontColumn("p02",tc,"Arial",9,0);
                  FontColumn("p03",tc,"Arial",9,0);
                  FontColumn("p04",tc,"Arial",9,1);
                  FontColumn("p05",tc,"Arial",9,1);
                  FontColumn("p06",tc,"Arial",9,9);
                  FontColumn("p11",tc,"Verdana",9,1);
                }

            GetReportV();
            // The orientation is taken from row p21, so that row must already be registered and
            // formatted.
            orientacja = SetOrientation("p21");
        }
    }
}

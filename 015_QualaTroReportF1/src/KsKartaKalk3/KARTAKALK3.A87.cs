/*
 * Builds the column layout of this report: two fixed columns, then one per TA entry, then, when
 * b_opis is set, sixteen description columns titled from TYT. As columns are added it grows the
 * title array TM, the blank array TO and three row templates, and calls ColumnHide on named
 * columns. The templates then go to the bands p21, p22, p23, p00, p01, p02 and p10, which get row
 * formats, borders and Arial fonts across maxkol columns. All band settings come before GetReportV
 * and the orientation read from p21.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKartaKalk3
{
    public partial class KARTAKALK3 : ReportBase
    {
        public void A87()
        {
        TM = Tabl();
        TO = Tabl();
        rtf1 = "|";
        rtf2 = "|";
        rtf3 = "|";
        // TM starts with the two fixed titles and TO with one blank for each of them.
        TM = Tabl("Konto", "Opis"); TO = Tabl("","");
        // maxkol counts the two fixed columns plus lp_max; with lp_max 10 it is 12, and 28 once
        // the sixteen description columns are added.
        maxkol = lp_max + 2;
        rtf1 = "|XXXXXXXXXXXX!XXXXXXXXXXXXXXXXXXXX|";
        rtf2 = "|XXXXXXXXXXXX!XXXXXXXXXXXXXXXXXXXX|";
        rtf3 = "|XXXXXXXXXXXX!XXXXXXXXXXXXXXXXXXXX|";
        //headers dla kazdej kolumny
        for (int i = 0; i < lp_max; i++)
        {
            rtf1 = rtf1 + "5YXXXXXXXxx" + (i == lp_max ? "|" : "|");
            rtf2 = rtf2 + "6{##### ##0.00;-##### ##0.00; }" + (i == lp_max ? "|" : "|");
            rtf3 = rtf3 + "4YXXXXXXXxx" + (i == lp ? "|" : "!");
            TM = TablAdd(TM, TA[i]);
            TO = TablAdd(TO, " ");
            // Column names always carry two digits: i = 7 gives "p09" and i = 8 gives "p10".
            if (i < 8)
                ColumnHide("p0" + ToString(i + 2), TA[i], true);
            else
                ColumnHide("p" + ToString(i + 2), TA[i], true);
        }
        // k_max is read after the loop, so it counts the fixed and per-entry titles already in TM.
        k_max = TablCount(TM);
        dynamic kol = k_max;
        if(b_opis)
        {
            lp3 = 16;
            maxkol = maxkol + lp3;
            // TYT is read from index 1 through 16 inclusive.
            for (int i = 1; i <= lp3; i++)
            {
                rtf1 = rtf1 + "5XXXXXXXXXXXXXXX|";
                rtf2 = rtf2 + "4XXXXXXXXXXXXXXX|";
                rtf3 = rtf3 + "4XXXXXXXXXXXXXXX|";
                TM = TablAdd(TM, TYT[i]);
                TO = TablAdd(TO, " ");
                // The emptiness test reads TYT[i], the same title as the column added just above.
                if (IsEmpty(TYT[i]))
                {               
                     // With k_max = 14 and i = 3, kol is 16, so the name is "p16"; kol 9 or less
                     // gets a leading zero.
                     kol = k_max + i - 1;
                    if (kol > 9)
                        ColumnHide("p" + ToString(kol), TYT[i], false);
                    else
                        ColumnHide("p0" + ToString(kol), TYT[i], false);
                }
            }
        }
        // p21, p22, p23 and p00 share rtf1, p01 and p02 share rtf2, and p10 alone uses rtf3.
        Rtf("p21",rtf1);
        Rtf("p22",rtf1);
        Rtf("p23",rtf1);
        Rtf("p00",rtf1);
        Rtf("p01",rtf2);
        Rtf("p02",rtf2);
        Rtf("p10", rtf3);
        FormatRow("p21",2, 0, 0, 2, 2);
        FormatRow("p22", 0, 0, 0, 0, 0);
        FormatRow("p23",1, 0, 0, 2, 2);
        FormatRow("p01",1, 0, 0, 2, 2);
        FormatRow("p02",1, 0, 0, 2, 2);
        FormatRow("p10",0, 0, 0, 2, 2);

        TopBorder("p21",0, maxkol, 1, 1);
        BottomBorder("p21",0, maxkol, 1, 2);
        TopBorder("p22", 0, maxkol, 1, 1);
        BottomBorder("p22", 0, maxkol, 1, 2);
        TopBorder("p23", 0, maxkol, 1, 1);
        BottomBorder("p23", 0, maxkol, 1, 2);
        TopBorder("p01", 0, maxkol, 1, 1);
        BottomBorder("p01", 0, maxkol, 1, 2);
        TopBorder("p02", 0, maxkol, 1, 1);
        BottomBorder("p02", 0, maxkol, 1, 2);
        TopBorder("p10", 0, maxkol, 1, 1);
        BottomBorder("p10", 0, maxkol, 1, 2);

        // Every band gets a font on each column below maxkol, so the description columns are
        // covered too.
        for (int i = 0; i < maxkol; i++)
        {
            FontColumn("p21",i, "Arial", 8, 0);
            FontColumn("p22",i, "Arial", 8, 0);
            FontColumn("p23",i, "Arial", 8, 0);
            FontColumn("p00",i, "Arial", 8, 0);
            FontColumn("p01",i, "Arial", 8, 1);
            FontColumn("p02",i, "Arial", 8, 1);
            FontColumn("p10",i, "Arial", 8, 0);
        }

        // The first four columns of p10 are then set again at size 9, replacing the size 8 given
        // in the loop above.
        FontColumn("p10",0 , "Arial", 9, 1);
        FontColumn("p10",1 , "Arial", 9, 1);
        FontColumn("p10",2 , "Arial", 9, 1);
        FontColumn("p10",3 , "Arial", 9, 1);
        GetReportV();
        orientacja = SetOrientation("p21");
        }
    }

}//namespace

/*
 * Builds a report layout of one wide leading column and 31 narrow numbered columns. The first loop
 * grows five template strings one cell per pass, and these register as seven rows that get borders
 * and fonts over the same 32 columns. maxkol is raised only after all styling, right before
 * GetReportV, and orientation is read from row p21 last.
 */
namespace QualaTro.Report.H1.HrBzMc
{
    public partial class BZMC:QualaTro.Algor.ReportBase
        {
        public void A89()
        {
            // Tnap holds the column headings; the loop below appends "1" through "31".
            c = ",";Tnap = Tabl();
            rtf1 = "|4XXXXXXXXXXXXXXXXXX|";
            rtf2 = "|4XXXXXXXXXXXXXXXXXX|";
            rtf3 = "|4XXXXXXXXXXXXXXXXXX|";
            rtf4 = "|4XXXXXXXXXXXXXXXXXX|";

            string y = "|4XXXXXXXXXXXXXXXXXX|";

            // One leading cell plus 31 loop passes gives 32 cells per template, so the ranges from
            // 0 to maxkol below cover every cell.
            maxkol = 32;
            for (int i = 1; i < maxkol; i++)
            {
                Tnap=TablAdd(Tnap,i.ToString());
                rtf1 = rtf1+"5XXX|";
                rtf2 = rtf2 + "4XXX|";
                rtf3 = rtf3 + "5XXX|";
                rtf4 = rtf4 + "5##.##|";
                y = y + "5XXX|";
            }

            Rtf("p21", rtf2);
            Rtf("p22", rtf2);
            Rtf("p00", rtf1);
            Rtf("p01", rtf1);
            Rtf("p02", rtf3);
            Rtf("p03", rtf4);
            Rtf("p05", y);

            // p00 gets only font settings below, with no FormatRow or borders.
            FormatRow("p21", 1, 0, 0, 1, 0);
            FormatRow("p22", 2, 0, 0, 1, 0);
            TopBorder("p21", 0, maxkol, 1, 1);
            BottomBorder("p21", 0, maxkol, 1, 1);
           
            TopBorder("p22", 0, maxkol, 1, 1);
            BottomBorder("p22", 0, maxkol, 1, 1);
           
            FormatRow("p01", 1, 0, 0, 3, 3);
            FormatRow("p02", 1, 0, 0, 2, 2);
            FormatRow("p03", 1, 0, 0, 3, 3);
            FormatRow("p05", 1, 0, 0, 2, 2);

            TopBorder("p01", 0, maxkol, 1, 3);
            TopBorder("p02", 0, maxkol, 1, 2);
            TopBorder("p03", 0, maxkol, 1, 3);
            TopBorder("p05", 0, maxkol, 1, 2);

            BottomBorder("p01", 0, maxkol, 1, 3,15);
            BottomBorder("p02", 0, maxkol, 1, 2, 15);
            BottomBorder("p03", 0, maxkol, 1, 3,15);
            BottomBorder("p05", 0, maxkol, 1, 2,15);

            for (int i = 0; i < maxkol; i++)
            {
                FontColumn("p21", i, "Tahoma", 9, 1);
                FontColumn("p22", i, "Tahoma", 9, 1);
                FontColumn("p01", i, "Tahoma", 9, 0);
                FontColumn("p02", i, "Tahoma", 9, 0);
                FontColumn("p03", i, "Tahoma", 9, 0);
                FontColumn("p00", i, "Tahoma", 9, 0);
                FontColumn("p05", i, "Tahoma", 7, 0);
                 };

            // Column 0 of p05 goes back to size 9 after the loop set every p05 column to size 7.
            FontColumn("p01", 0, "Tahoma", 9, 0);
            FontColumn("p02", 0, "Tahoma", 9, 0);
            FontColumn("p03", 0, "Tahoma", 9, 0);
                FontColumn("p05", 0, "Tahoma", 9, 0);
            // Becomes 33 here, so every call above used 32.
            maxkol=maxkol+1;
            GetReportV();
            orientacja = SetOrientation("p21");
            
        }
       }
    }

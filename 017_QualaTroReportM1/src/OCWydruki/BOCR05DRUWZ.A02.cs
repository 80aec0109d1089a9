/*
 * Appends the closing block of the printout: a SUMA row from t2[3] and t2[4], an optional note, a
 * pickup-vehicle line chosen from TK[8], and the driver's declaration with two signature lines.
 * The shared field y holds the vertical position and moves down after each line.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR05DRUWZ : ReportBase
    {
        public void A02()
        {
            DruP("p02", "", "", "SUMA", t2[3], t2[4], "");
            y = this.GetPosY() + 10;
            // A block that would start below 280 goes to a new page at 90; for example, GetPosY
            // 275 gives y 285, which forces the break.
            if (y > 280)
            {
                NowaStrona();
                y = 90;
            }
            
            if (KOM[0] != "")
            {
                Draw("STR", KOM[0], "Verdana", 9, 1, 0, 0, 0, 5, y, 0);
                y += 10;
            }
            
            // An empty TK[8] prints both options, "P" prints the tarpaulin wording, and any other
            // value prints the no-tarpaulin wording.
            if (IsEmpty(TK[8]))
                Draw("STR", "Odbiór towaru samochodem z plandeką / bez plandeki", "Verdana", 9, 1, 0, 0, 0, 10, y, 0);
            else if (TK[8] == "P")
                Draw("STR", "Odbiór towaru samochodem z plandeką", "Verdana", 9, 1, 0, 0, 0, 10, y, 0);
            else
                Draw("STR", "Odbiór towaru samochodem bez plandeki", "Verdana", 9, 1, 0, 0, 0, 10, y, 0);

            y += 10;

            Draw("STR", "Oświadczenie kierowcy", "Verdana", 9, 1, 0, 0, 0, 10, y, 0);
            y += 5;
            Draw("STR", "Oświadczam, że zabezpieczę TOWAR na samochodzie we własnym zakresie", "Verdana", 9, 0, 0, 0, 0, 10, y, 0);
            y += 20;
            Draw("STR", " Data i podpis osoby upoważnionej  .............................................", "Verdana", 9, 0, 0, 0, 0, 10, y, 0);
            Draw("STR", " Towar wydał .............................................", "Verdana", 9, 0, 0, 0, 0, 200, y, 0, 1);
            
            // Drawn 4 below the left signature line at x 15, so it continues that label.
            Draw("STR", " do odbioru towaru", "Verdana",
                9, 0, 0, 0, 0, 15,
                y + 4, 0);
        }
    }
}

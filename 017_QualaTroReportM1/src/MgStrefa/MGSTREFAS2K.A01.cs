/*
 * Formats one row t into two report lines: it clears param, numbers the row via lp, turns the code
 * in t[2] into a label, prints both lines, then adds t into totals t2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS2K : ReportBase
    {
        public void A01()
        {
            param = false;
            lp += 1;
            this.typ = t[2];
            // Code A shows t[3] as a formatted amount, B to E map to fixed words, and any other
            // code leaves the label empty.
            if (typ == "A")
            {
                naz = Format(t[3], "##### ##0.00");
            }
            else if (typ == "B")
            {
                naz = "ZWROT";
            }
            else if (typ == "C")
            {
                naz = "WYMIANA";
            }
            else if (typ == "D")
            {
                naz = "DUPLIKAT";
            }
            else if (typ == "E")
            {
                naz = "ANULOWANY";
            }
            else
            {
                naz = "";
            }
            DruY("p01", lp, t[0], t[1], naz, t[4], t[5]);
            DruY("r01", "", "Numery abonamentów: " + t[6], "", "", "", "");
			t2 = this.TablSum(t2, t);
        }
    }
}

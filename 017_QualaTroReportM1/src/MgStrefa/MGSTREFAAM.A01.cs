/*
 * Prints one row of t under a label chosen by its type code, then folds it into running totals t2
 * and, for type C, t3.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAAM : ReportBase
    {
        public void A01() {
            param = false;
            typ = t[0];
            if (typ == "A")
                naz = ToString(t[1]) + " m-c";
            else if (typ == "B")
                naz = "2 pojazd";
            else if (typ == "C")
                naz = "ZWROTY";
            else if (typ == "D")
                naz = "WYMIANY";
            else if (typ == "E")
                naz = "DUPLIKATY";
            else if (typ == "F")
                naz = "Umowy C-P";
            else
                naz = "";
            // Printing comes before the type C sign flip, so the printed row keeps the original
            // t[9].
            DruP("p01", naz, t[10], t[2],t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[11]);
            if (typ == "C")
            {
                t[9] = -t[9];
                t3 = t3 + t;
            }
            // For type C rows, t2 also receives the negated t[9].
            t2 = TablSum(t2, t);
        }
    }
}

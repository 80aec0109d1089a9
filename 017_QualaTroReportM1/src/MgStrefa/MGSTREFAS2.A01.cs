/*
 * Picks a label from the type code in t[0], passes it with fields 5 to 8 of t to DruP under "p01",
 * then merges t into t2 through TablSum.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS2 : ReportBase
    {
        public void A01()
        {
            param = false;

            typ = t[0];

            // Only type "A" takes its label from t[3]; any unlisted code gets an empty label.
            if (typ == "A")
                naz = t[3];
            else if (typ == "B")
                naz = "ZWROTY";
            else if (typ == "C")
                naz = "WYMIANY";
            else if (typ == "D")
                naz = "DUPLIKATY";
            else
                naz = "";

            DruP("p01", naz, t[5], t[6], t[7], t[8]);

            t2 = TablSum(t2, t);
        }
    }
}

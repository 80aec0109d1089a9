/*
 * Picks a label for record t from its type code in t[0], passes it with t[5] to t[8] to DruP, then
 * combines t into t2 through TablSum.
 */
namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS1 : QualaTro.Algor.ReportBase
    {

        public void A01()
        {
            param = false;
            typ = t[0];
            if (typ == "A")
            { 
                naz = t[3];
            }
            else if (typ == "B")
            {
                naz = "ZWROTY";
            }
            else if (typ == "C")
            {
                naz = "WYMIANY";
            }
            else if (typ == "D")
            {
                naz = "DUPLIKATY";
            }
            else
            {
                // Unknown type codes get an empty label.
                naz = "";
            }
            DruP("p01", naz, t[5], t[6], t[7], t[8]);
            if (typ == "B")
            { 
                // Negated after DruP, so only the value given to TablSum changes sign for type B.
                t[5] = -t[5] ;
            }
            t2 = TablSum(t2, t);
        }
    }
}

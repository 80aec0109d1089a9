/*
 * Handles one input row t: an empty typ sends two blank p03 lines and the p21/p22 column headers
 * to DruP, while a non-empty typ picks a label (A to D, otherwise empty) and sends a p01 row.
 * After that, t is merged into t2 and into t3.
 */
namespace QualaTro.Report.M1.MgStrefa
{
    using QualaTro.Algor;


    public partial class MGSTREFAAB : ReportBase
    {
        public void A01()
        {

            typ = t[0];
            var pole = t[1];

            // An empty typ gets only the header block and no p01 row.
            if (IsEmpty(typ))
            {
                naz = t[3];

                DruP(new string[] { "p03", "", "", "", "", "" });
                DruP(new string[] { "p03", "", "", "", "", "" });
                DruP("p21", naz, "Ilość", "Cena       ", "Wartość  ", "Wartość     ");
                DruP(new string[] { "p22", " ", "sztuk", "jednostkowa", "sprzedaży", "sprz. z rab." });
            }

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
                naz = "WYMIANY " + Substring(t[2], 2, 4);
            }
            else if (typ == "D")
            {
                naz = "DUPLIKATY";
            }
            else
            {
                naz = "";
            }

            if (!IsEmpty(typ))
            {
                DruP("p01", naz, t[5], t[6], t[7] + t[9], t[8] + t[9]);

            }

            // t[5] is negated after the p01 call, so the printed row keeps the original sign while
            // both TablSum calls get the negated value.
            if (typ == "B")
            {
                t[5] = -t[5];
            }

            // This runs for every typ, including empty and unrecognised ones.
            t2 = TablSum(t2, t);

            t3 = TablSum(t3, t);

        }
    }
}

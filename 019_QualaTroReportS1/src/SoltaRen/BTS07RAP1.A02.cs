/*
 * Builds the closing block of the report in A02: it sets p2 and p1, calls LineMove and LineMin,
 * passes an optional TFIRMA value, a dotted row and a signature-caption row to DruP, then sets
 * nowa and fl.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTS07RAP1 : ReportBase
    {

        public void A02()
        {

            p2 = 0;       //pion
            p1 = 1;    //poziom

            LineMove(2, "n01");
            LineMin(3, "n01");
            // DruP is skipped for this TFIRMA entry when IsEmpty reports it empty.
            if (!IsEmpty(TFIRMA[12]))
            {
                DruP("n01", "", TFIRMA[12], "", "");
            }
            // The dotted strings take the same array positions as the two captions in the next
            // call.
            DruP(new string[] { "n01", "", "......................................................", "", "......................................................" });
            DruP(new string[] { "n01", "", "(podpis osoby sporządzającej spis)", "", "(podpis osoby odpowiedzialnej materialnie)" });
            nowa = true;
            fl = true;
        }

    }
}

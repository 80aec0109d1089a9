/*
 * Prints one sticker's text, with the first three values of t on p01 rows and the next three on
 * p02 rows, then sets a minimum line count.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZaMelvetec
{
    public partial class KS01DRUB : ReportBase
    {
        public void A43()
        {
            DruP("p01", t[0]);
            // Only a value of exactly one space skips its row, so an empty t[1] or t[2] still
            // prints one.
            if (t[1] != " ")
            {
                DruP("p01", t[1]);
            }
            if (t[2] != " ")
            {
                DruP("p01", t[2]);
            }
            DruP("p02", t[3]);
            DruP("p02", t[4]);
            DruP("p02", t[5]);
            // This test is for an empty string, not a space, unlike the two above.
            if (t[5] != "")
            {
                base.DruP(new string[] { "p01", "" });
                base.LineMin(6, "p01");//linia o minimalnej wysokości, która nie zostanie usunięta nawet jeżeli jest pusta
            }
            else
            {
                base.LineMin(5, "p01");
            }
        }
    }
}

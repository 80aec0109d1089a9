/*
 * Prints one data row t of a report grouped by t[0]. When the group value changes, it first closes
 * the previous group with a TOTAL line, an optional signature block and a new page. It then prints
 * the row with its running number and adds it into the group totals t2.
 */
using QualaTro.Algor;
using System.Data.SqlClient;

///BPRR06KSPECDRUK2EN
namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK2EN : ReportBase
    {
        public void A01()
        {
            // An idzlec of 0 means no group has been printed yet, so the first row opens a group
            // without a TOTAL line before it.
            if (idzlec != 0 && idzlec != t[0])
            {
                // The last column is positions 3 and 4 added together, matching the per-row line.
                DruP("p02", "", "TOTAL", t2[2], t2[3], t2[3] + t2[4]);
                t2 = SqlZerujT(t2);
                // Row numbering restarts at 1 for each group.
                lp = 0;
                if (podpisy == 6)
                {
                    //Podpisy
                    y = GetPosY();
                    y += 30;
                    Draw("STR", "Received: ..................................", "Verdana", 8, 0, 0, 0, 0, 10, y, 0);
                    Draw("STR", "Date: .............................", "Verdana", 8, 0, 0, 0, 0, 90, y, 0);
                    Draw("STR", t[7], "Verdana", 9, 0, 0, 0, 0, 105, y - 2, 0);
                    y += 10;
                    Draw("STR", "..................................", "Verdana", 8, 0, 0, 0, 0, 37, y, 0);
                    Draw("STR", "Signature", "Verdana", 8, 0, 0, 0, 0, 45, y + 4, 0);
                    Draw("STR", "..........................................", "Verdana", 8, 0, 0, 0, 0, 145, y, 0);
                    Draw("STR", "Made by / Write out", "Verdana", 8, 0, 0, 0, 0, 152, y + 4, 0);

                }

                NowaStrona();
            }

            Header(raportShort, 91);
            lp++;

            DruP("p01", lp, t[1], t[2], t[3], t[3] + t[4]);
            // This is set only after printing, so the next call compares its own t[0] against this
            // row's group.
            idzlec = t[0];
            t2 = TablSum(t2, t);
        }
    }
}

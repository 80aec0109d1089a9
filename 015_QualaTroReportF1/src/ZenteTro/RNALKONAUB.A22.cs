/*
 * Prints one row from t22 through DruP, choosing a layout by the druk_dl_opis flag and by how long
 * the joined text of t22[2] and t22[3] is. When that text is long, it either splits it over two
 * rows or shortens t22[3].
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZenteTro
{
    public partial class RNALKONAUB : ReportBase
    {
        public void A22()
        {
            f= 0;
            if (druk_dl_opis)
            {
                opis = t22[2] + t22[3];
                f= Length(opis);
                // Over 30 characters, t22[3] is left out of the first row and printed alone on a
                // following "p05" row.
                if (f > 30)
                {

                    DruP(p_1, t22[0], t22[1], t22[2], "", "", "",
                        t22[4], t22[5], t22[6], t22[7], t22[8], "", "", ""
                        );
                    DruP("p05", "", "", "", t22[3],
                        "", "", "", "", "", "", "", "", "", ""
                        );

                    return;
                }

                DruP("p01", t22[0], t22[1], t22[2], t22[3], "", "",
                    t22[4], t22[5], t22[6], t22[7], t22[8], "", "", ""
                    );

                return;

            }
            t22[2] = Coalesce(t22[2], "");
            t22[3] = Coalesce(t22[3], "");
            opis = Trim(t22[2]) + Trim(t22[3]);
            // This is the rendered width in Arial size 8, not a count of characters.
            f = ToInt(LengthText(opis, "Arial", 8, 0));

            if (f > 212)
            {
                f1 = ToInt(LengthText(Trim(t22[2]), "Arial", 8, 0));
                // Example: if t22[2] measures 50, t22[3] keeps its first 20 characters; at 80 or
                // more it keeps only 10.
                t22[3] = Substring(t22[3], 0, f1 < 80 ? 20 : 10);
            }

            DruP("p01", t22[0], t22[1], t22[2], t22[3], "", "",
             t22[4], t22[5], t22[6], t22[7], t22[8], "", "", ""
            );
        }
    }
}

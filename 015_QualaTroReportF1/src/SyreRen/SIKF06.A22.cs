/*
 * Prints one row from t22 through DruP. When druk_dl_opis is set, a long description (t22[2] plus
 * t22[3]) is split onto a second p05 row. Otherwise t22[3] is shortened when the measured Arial 8
 * width is too large.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.SyreRen
{
    public partial class SIKF06 : ReportBase
    {

        public void A22()
        {
            f = 0;

            if (druk_dl_opis)
            {

                opis = t22[2] + t22[3];
                f = Length(opis);


                // Over 30 characters, t22[3] gets its own p05 row and is left blank in the first
                // row.
                if (f > 30)
                {
                    DruP(p_1, t22[0], t22[1], t22[2], "", "", "", t22[4], t22[5], t22[6], t22[7], t22[8], "", "", "");

                    DruP("p05", "", "", "", t22[3], "", "", "", "", "", "", "", "", "", "");

                }
                else
                {
                    DruP("p01", t22[0], t22[1], t22[2], t22[3], "", "", t22[4], t22[5], t22[6], t22[7], t22[8], "", "", "");

                }
            }
            else
            {
                // Nulls become empty strings before Trim and LengthText.
                t22[2] = Coalesce(t22[2], "");
                t22[3] = Coalesce(t22[3], "");

                opis = Trim(t22[2]) + Trim(t22[3]);
                f = ToInt(LengthText(opis, "Arial", 8, 0));

                if (f > 212)
                {
                    f1 = ToInt(LengthText(Trim(t22[2]), "Arial", 8, 0));
                    // The cut keeps 20 characters of t22[3] when t22[2] measures under 80, and 10
                    // otherwise.
                    t22[3] = Substring(t22[3], 0, f1 < 80 ? 20 : 10);
                }

                DruP("p01", t22[0], t22[1], t22[2], t22[3], "", "", t22[4], t22[5], t22[6], t22[7], t22[8], "", "", "");
            }
        }

    }
}

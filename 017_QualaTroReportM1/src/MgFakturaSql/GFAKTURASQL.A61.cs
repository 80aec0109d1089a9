/*
 * Prints the heading line for row t, followed by one line for each serial-number range of the item
 * t[1] read from mg_serie. The heading is t[8] plus a period suffix built from t[25] and t[26].
 * Rows whose t[4] is "U" print only t[8].
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.M1.MgFakturaSql
{
    using Algor;

    public partial class GFAKTURASQL : ReportBase
    {
        #region gFAKTURASQL_A61
        public void A61()
        {
            if (t[4] != "U")
            {
                z1 = "";
                if (!IsEmpty(t[25]))
                {
                    // An indeks of "1D" gives a single day and "1T" a from–to range; any other
                    // value is formatted as months.
                    if (Trim(indeks) == "1D")
                    {
                        z1 = " na dzień " + t[25];
                    }
                    else if (Trim(indeks) == "1T")
                    {
                        z1 = " na okres od " + t[25] + " do " + t[26];
                    }
                    else
                    {
                        // Characters 0–3 are used as the year and 5–6 as the month, so an equal
                        // seven-character prefix means the same month and year.
                        a = Equals(Substring(t[25], 0, 7), Substring(t[26], 0, 7));
                        if (a)
                        {
                            z1 = " na m-c " + Substring(t[25], 5, 2) + " - " + Substring(t[26], 0, 4);
                        }
                        else
                        {
                            z1 = " na m-ce " + Substring(t[25], 5, 2) + " - " + Substring(t[25], 0, 4) + " do " + Substring(t[26], 5, 2) + " - " + Substring(t[26], 0, 4);
                        }
                    }
                }
                DruY("w11", "", t[8] + z1);
                SqlSetCommand(" SELECT nr_seryjny_od, nr_seryjny_do, nr_rejestracyjny FROM mg_serie WHERE id_mg_velsavik_pozycje = :id_p ", 0);
                SqlAddParameter("id_p", t[1]);
                SqlOpenQuery(5);
                // lp_w lets only the first series line carry the "Serie: " label; later lines get
                // padding of the same width.
                lp_w = 0;
                dynamic dane;
                while (SqlRead(5, out dane))
                {
                    z2 = (!IsEmpty(dane[2]) ? " Nr rejestracji " + dane[2] : "");
                    nn = Equals(dane[0], dane[1]);
                    // When the from and to numbers are equal, a single number is printed instead
                    // of a range.
                    z3 = (!nn ? dane[0] + " - " + dane[1] : dane[0]);
                    serie = (lp_w == 0 ? "Serie: " : "       ") + z3 + z2;
                    DruY("w11", "", serie);
                    lp_w = lp_w + 1;
                }
            }
            else
            {
                DruY("w11", "", t[8]);
            }
        }
        #endregion
    }
}

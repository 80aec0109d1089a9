/*
 * Prints one report row from the array t, then its serial-number ranges from mg_serie keyed by
 * t[8], then a closing p06 line; when i is zero it also checks the unit and adds a total entry.
 */
#region

using QualaTro.Algor;

#endregion

namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01NETTO : ReportBase
    {
        public void A01()
        {
            // A positive t[9] makes t[9] and t[10] replace t[4] and t[5] in the printed values and
            // their rounded product.
            if (t[9] > 0)
            {
                t[4] = t[9];
                t[5] = t[10];
            }

            f = ToInt(LengthText(t[1], "Verdana", 8, 0));
            // When t[1] is wider than f0, layout p13 is used and t[3] moves to its own p03 line.
            if (f > f0)
            {
                DruY("p13", t[0], t[1], "", t[2], t[4], t[5], Round(t[4] * t[5], 2), t[12], t[13], t[14]);
                DruY("p03", "", "", t[3], "", "", "", "", "", "", "");
            }
            else
            {
                DruY("p03", t[0], t[1], t[3], t[2], t[4], t[5], Round(t[4] * t[5], 2), t[12], t[13], t[14]);
            }

            SqlSetCommand(" SELECT nr_seryjny_od, nr_seryjny_do FROM mg_serie WHERE id_mg_velsavik_pozycje = :id_p ");
            SqlAddParameter("id_p", t[8]);
            SqlOpenQuery(1);
            kol = 0;
            dynamic tt;
            while (SqlRead(1, out tt))
            {
                // Only the first range carries the label.
                if (kol == 0)
                {
                    DruP("p05", "", "Nr seryjne: ", tt[0] + " - " + tt[1], "", "", "", "", "", "", "", "", "", "");
                }
                else
                {
                    DruP("p05", "", "", tt[0] + " - " + tt[1], "", "", "", "", "", "", "", "", "", "");
                }
                kol += 1;
            }

            LineMove(-1, "p06");
            DruP("p06", "", "", "", "", "", "", "", "", "", "");

            if (i == 0)
            {
                jm = jm == "" ? t[2] : jm;
                // jm keeps the first unit seen, and one mismatch sets b_jm false for good.
                b_jm = jm == t[2] ? b_jm : false;
                DTVAdd("FK", "RAZEM", t[4], "", Round(t[4] * t[5], 2), null, null, null);
            }
        }
    }
}

/*
 * Prints an invoice item's description line and, unless t[4] is "U", adds a period suffix built
 * from the dates in t[25] and t[26] and then a line of serial ranges read from mg_serie for item
 * id t[1]. For "U" items, a blank p20 row is printed and only the bare description follows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaStrF
{
    public partial class GFAKTURA2F : ReportBase
{
    public void A61()
    {
        if (t[4] != "U")
        {
            z1 = "";
            // With no start date, z1 stays empty and the description prints without a period.
            if (!IsEmpty(t[25]))
            {
                if (Trim(t[7]) == "1D")
                {
                    z1 = " na dzień " + t[25];
                }
                else
                {
                    if (Trim(t[7]) == "1T")
                    {
                        z1 = " na okres od " + t[25] + " do " + t[26];
                    }
                    else
                    {
                        // Equal first seven characters count as one month, for example
                        // "2024-03-01" and "2024-03-31", which give " na m-c 03 - 2024".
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
            }
            DruY("w11", "", t[8] + z1);
            SqlSetCommand(" SELECT nr_seryjny_od, nr_seryjny_do, nr_rejestracyjny FROM mg_serie WHERE id_mg_velsavik_pozycje = :id_p ", 0);
            SqlAddParameter("id_p", t[1]);
            SqlOpenQuery(5, null);
            serie = "";
            lp_w = 0;
            dynamic e;
            while (SqlRead(5, out e))
            {
                z2 = IsEmpty(e[2]) ? "" : " Nr rejestracji " + e[2];
                nn = Equals(e[0], e[1]);
                // A range whose bounds match prints as a single number.
                z3 = nn ? e[0] : e[0] + " - " + e[1];
                // Continuation entries are indented seven spaces, the length of "Serie: ".
                serie = serie + (lp_w == 0 ? "" : ", ") + (lp_w == 0 ? "Serie: " : "       ") + z3 + z2;
                lp_w = (lp_w + 1);
            }
            DruY("w11", "", serie);
        }
        else
        {
            DruP(new string[] { "p20", "", "", "", "", "", "", "", "", "", "", "", "" });
            LineMove(-1, "p20");
            DruY("w11", null, t[8]);
        }
    }
}
}

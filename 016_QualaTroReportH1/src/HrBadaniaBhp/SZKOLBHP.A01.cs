/*
 * Handles one record t: under sort "D" a p03 line marks a change of t[8]+t[11], then DruY writes a
 * numbered p01 row for a new t[0] or a p02 row for a repeat.
 */
namespace QualaTro.Report.H1.HrBadaniaBhp
{
    using QualaTro.Algor;

    public partial class SZKOLBHP : ReportBase
    {
        public void A01()
        {
            if (!druk_stan)
            {
                t[7] = "";
            }

            // dzial still holds the previous record's key here, since it is updated only at the
            // end.
            if (ToString(t[8] + " " + t[11]) != dzial && !IsEmpty(sort) && sort == "D" && dzial != "><><")
            {
                DruP("p03", "", "", "", dzial, "", "", "", "", "", "", "", "");
            }

            if (t[0] != nr_old)
            {
                // p counts distinct t[0] values; runs of equal t[0] share one number.
                p += 1;
                DruY("p01", p, t[6], t[0], t[8], t[10], t[1] + " " + t[2], t[3], t[4], t[5], t[9], t[7], t[12]);
            }
            else
            {
                DruY("p02", "", "", "", "", "", t[1] + " " + t[2], t[3], t[4], t[5], t[9], t[7], t[12]);
            }

            // These updates must follow the checks, so the next call compares against this record.
            nr_old = t[0];
            dzial = t[8] + " " + t[11];
        }
    }
}

/*
 * Prints one report row from the array t1, together with pending entries from the parallel arrays
 * tq0, tq1 and tq2. When t1[3] differs from the value kept in zle_old, A71 first prints the
 * entries left after k_pop up to k_max and may start a new page. It then prints the entries whose
 * tq0 value lies after k_pop and below t1[0], and finally the row itself with four percentage
 * columns. k_pop, zle_old, n1 and b are fields kept between calls, so the order of calls decides
 * what gets printed.
 */
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKartaKalk
{
    public partial class KARTAKALK : ReportBase
    {
        public void A71()
        {
            // The percentages are reset for each row, so a column whose divisor is not positive
            // prints 0 rather than the previous row's value.
            pro_m1 = (object)0;
            pro_m2 = (object)0;
            pro_n1 = (object)0;
            pro_n2 = (object)0;

            analityka = t1[3];

            if (analityka != zle_old)
            {
                // When zle_old holds "<><>", nothing is printed and only zle_old and k_pop are
                // updated.
                if (zle_old != "<><>")
                {
                    if (dru_zero || (n1 >= 0 && n1 <= n0))
                    {
                        k = 0;
                        k1 = -1;
                        k2 = k_max;
                        foreach (dynamic d in tq0)
                        {
                            // k1 ends as the index of the last tq0 entry not above k_pop, or -1 if
                            // there is none, so the loop below starts at index 0.
                            k1 = d <= k_pop ? k : k1;
                            k++;
                        }
                        for (dynamic i = k1 + 1; i <= k2; i++)
                        {
                            p = "p01";
                            // Every tq2 code other than 1 to 6 and 9 falls back to the "p02"
                            // style.
                            switch ((int)tq2[i])
                            {
                                case 1:
                                    p = "p01";
                                    break;
                                case 2:
                                    p = "p02";
                                    break;
                                case 3:
                                    p = "p03";
                                    break;
                                case 4:
                                    p = "p04";
                                    break;
                                case 5:
                                    p = "p05";
                                    break;
                                case 6:
                                    p = "p06";
                                    break;
                                case 9:
                                    p = "p09";
                                    break;
                                default:
                                    p = "p02";
                                    break;
                            }
                            DruP(p, "", "", tq1[i], "", "", "", "", "", "", "");
                        }
                    }
                    if (n1 > n0)
                    {
                        // n1 is recomputed from the position of "x" in the new t1[3], which
                        // decides below whether a new page is started.
                        n1 = IndexOf(t1[3], "x");
                    }
                    if (n1 >= 0 && n1 <= n0)
                    {
                        b = true;
                        przepisz = false;
                        NowaStrona();
                    }
                }
                zle_old = analityka;
                // Resetting k_pop to -1 means the next scan counts no earlier tq0 entries as
                // already printed.
                k_pop = -1;
            }

            if (dru_zero)
            {
            }

            j = 0;
            for (int i = 6; i > 1; i--)
            {
                if (KALK[i] != 0)
                {
                    // Each nonzero KALK entry, taken from index 6 down to 2, inserts a space at
                    // that position plus the number of spaces already inserted. For example,
                    // KALK[6]=5 and KALK[3]=2 insert at 5 and then at 3.
                    analityka = Insert(analityka, KALK[i] + j, " ");
                    j = j + 1;
                }
            }
            if (b)
                b = false;
            if (n1 >= 0 && n1 <= n0)
            {
                k = 0;
                k1 = -1;
                k2 = k_max;
                foreach (dynamic d in tq0)
                {
                    k1 = d <= k_pop ? k : k1;
                    // For example, with tq0 = [1,3,5,7], k_pop = 1 and t1[0] = 6, k1 ends as 0 and
                    // k2 as 2, so indices 1 and 2 are printed.
                    k2 = d < t1[0] ? k : k2;
                    k++;
                }
                // If the first tq0 entry equals t1[0], k1 is pushed past k_max, so the loop prints
                // nothing.
                k1 = tq0[0] == t1[0] ? k_max + 1 : k1;
                for (dynamic i = k1 + 1; i <= k2; i++)
                {
                    p = "p01";
                    switch ((int)tq2[i])
                    {
                        case 1:
                            p = "p01";
                            break;
                        case 2:
                            p = "p02";
                            break;
                        case 3:
                            p = "p03";
                            break;
                        case 4:
                            p = "p04";
                            break;
                        case 5:
                            p = "p05";
                            break;
                        case 6:
                            p = "p06";
                            break;
                        case 9:
                            p = "p09";
                            break;
                        default:
                            p = "p02";
                            break;
                    }
                    DruP(p, "", "", tq1[i], "", "", "", "", "", "", "");
                }
                // Storing t1[0] marks the entries up to it as printed for the next call.
                k_pop = t1[0];
            }

            p = "p01";
            switch ((int)t1[11])
            {
                case 1:
                    p = "p01";
                    break;
                case 2:
                    p = "p02";
                    break;
                case 3:
                    p = "p03";
                    break;
                case 4:
                    p = "p04";
                    break;
                case 5:
                    p = "p05";
                    break;
                case 6:
                    p = "p06";
                    break;
                case 9:
                    p = "p09";
                    break;
                default:
                    p = "p02";
                    break;
            }

            if (t1[7] > 0)
            {
                // Each ratio is multiplied by 100 and rounded to two places; for decimal values 30
                // and 120 this gives 25.
                pro_m1 = Round(t1[5] / t1[7] * 100, 2);
            }
            if (t1[8] > 0)
            {
                pro_m2 = Round(t1[5] / t1[8] * 100, 2);
            }
            if (t1[9] > 0)
            {
                pro_n1 = Round(t1[6] / t1[9] * 100, 2);
            }
            if (t1[10] > 0)
            {
                pro_n2 = Round(t1[6] / t1[10] * 100, 2);
            }
            if (t1[1] != "")
            {
                DruP(p, "", "", t1[2], "", t1[5], pro_m1, pro_m2, t1[6], pro_n1, pro_n2);
            }

            // A row with an empty t1[1] is printed only when c is set.
            f = (t1[1] == "" && c) ? true : false;
            if (f)
            {
                DruP(p, "", "", t1[2], "", t1[5], pro_m1, pro_m2, t1[6], pro_n1, pro_n2);
            }
            zl = t1[3];
        }
    }
}

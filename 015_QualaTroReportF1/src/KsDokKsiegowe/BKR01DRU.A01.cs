/*
 * Prints one row of a cash register and adds its signed amounts to running totals, resetting them
 * when t[16] changes. Fields such as fl, d_old, il_s, tobr and tobrp keep state between calls, so
 * rows must come one per call, in order.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR01DRU : ReportBase
    {
        /// <summary>
        /// ruch kasowy - ksiega podawcza
        /// </summary>
        public void A01()
        {
            lp_dz = t[18];
            d_new = t[16];

            // While fl is set, t[0] and t[1] are saved for the STR header drawn below.
            if (fl)
            {
                sd = t[0];
                ndowo = t[1];
            }

            if (d_old != d_new)
            {
                // On the first change with il_s at 1, only il_s is raised; later changes call
                // NowaStrona and PartAdd(true).
                if (il_s == 1)
                    il_s += 1;
                else
                {
                    NowaStrona();
                    PartAdd(true);
                }

                d_old = d_new;
                d_ks = "";

                sum = 0;
                tobr = Tabl(0.00M, 0.00M);
                tobrp = Tabl(0.00M, 0.00M);
            }

            if (orient == 1)
            { //orientacja pionowa
                DruY("p08", t[0], t[1], t[2], t[3], t[4], t[5], t[5], t[6], t[7], t[12], t[8], t[9], t[10]);
            }
            else
            {
                DruP("p03", t[0], t[1], t[2], t[3], t[4], t[5], t[5], t[6], t[7], t[12], t[8], t[9], t[10]);
            }
                
            // When t[7] is "3" or "4" the amounts are subtracted, so t[9] of 100 adds -100.
            op = (t[7] == "3" || (t[7] == "4")) ? -1 : 1;

            // t[13] chooses the array: tobr when false, tobrp when true.
            if (!t[13])
            {
                tobr[0] = tobr[0] + op * t[9];
                tobr[1] = tobr[1] + op * t[10];
            }
            else
            {
                tobrp[0] = tobrp[0] + op * t[9];
                tobrp[1] = tobrp[1] + op * t[10];
            }

            // An empty t[14] keeps d_ks, osoba and _osoba from an earlier row.
            if (!IsEmpty(t[14]))
            {
                d_ks = t[14];
                osoba = t[15];
                _osoba = t[17];
            }

            // The header is drawn at most once, since fl is cleared here.
            if (fl && (idfirm == "WPK"))
            {
                Draw("STR", sd + " " + ndowo + "/" + ToString(mcKal, null) + "/" + ToString(rokKal, null), "Verdana", 10, 1, 0, 0, 0, (orient == 1) ? 280 : 200, 21, 0, 1);
                fl = false;
            }
        }
    }
}

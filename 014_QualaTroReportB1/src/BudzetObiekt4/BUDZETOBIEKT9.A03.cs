/*
 * Closes one group of objects. When the group held more than one object, it prints a summary page
 * with cost rows from the three accumulators dtp, dtw and dtm. It then adds those accumulators
 * into the running totals, gives them fresh zeroed arrays, resets the object count and increments
 * il_dz.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt4
{
    public partial class BUDZETOBIEKT9 : ReportBase
    {
        public void A03()
        {
            // With zero or one object the summary page is skipped, but the totals still roll over
            // and the accumulators still reset.
            if (il_ob > 1)
            {
                // These t0 slots are emptied before the new page and algor run, so those steps see
                // them blank.
                t0[3] = "";
                t0[13] = "";
                t0[14] = "";
                t0[17] = "";
                t0[18] = "";
                t0[19] = "";

                NowaStrona(true);
                PartAdd(true);
                RunAlgor(raportShort, 91);
                DruP(new string[] { "p01", "", "", "", "", "" });
                DruP("p01", "RAZEM    Wersja " + t0[0], "", "", "", "");

                // Direct costs are slots 6–10, overhead is 11 and sales is 12; for example, direct
                // 100, overhead 20 and sales 150 give k1 = 120 and w1 = 30.
                b1 = dtp[6] + dtp[7] + dtp[8] + dtp[9] + dtp[10];
                b2 = dtw[6] + dtw[7] + dtw[8] + dtw[9] + dtw[10];
                b3 = dtm[6] + dtm[7] + dtm[8] + dtm[9] + dtm[10];
                k1 = b1 + dtp[11];
                k2 = b2 + dtw[11];
                k3 = b3 + dtm[11];
                w1 = dtp[12] - k1;
                w2 = dtw[12] - k2;
                w3 = dtm[12] - k3;

                // The last column adds only the dtw and dtm values, never dtp.
                DruP("p02", "Robocizna     ", dtp[6], dtw[6], dtm[6], dtw[6] + dtm[6]);
                DruP("p02", "Materiał      ", dtp[7], dtw[7], dtm[7], dtw[7] + dtm[7]);
                DruP("p02", "Sprzęt        ", dtp[8], dtw[8], dtm[8], dtw[8] + dtm[8]);
                DruP("p02", "Usługi obce   ", dtp[9], dtw[9], dtm[9], dtw[9] + dtm[9]);
                DruP("p02", "K-ty pozostałe", dtp[10], dtw[10], dtm[10], dtw[10] + dtm[10]);
                DruP("p03", "Razem k-y bezp.", b1, b2, b3, b2 + b3);
                DruP("p02", "K-ty ogólne   ", dtp[11], dtw[11], dtm[11], dtw[11] + dtm[11]);
                DruP("p03", "Razem koszty  ", k1, k2, k3, k2 + k3);
                DruP("p03", "Sprzedaż      ", dtp[12], dtw[12], dtm[12], dtw[12] + dtm[12]);
                DruP("p04", "Wynik         ", w1, w2, w3, w2 + w3);
            }

            // Totals are carried forward before the accumulators are reset below; swapping
            // these steps would add zeros. A version of one object is carried too.
            rtp = TablSum(rtp, dtp);
            rtw = TablSum(rtw, dtw);
            rtm = TablSum(rtm, dtm);

            // Slots 4–12 are decimal zeros matching the indices summed above; the other slots are
            // strings.
            dtp = Tabl(new object[] { "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", "", "", "", "", "" });
            dtw = Tabl(new object[] { "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", "", "", "", "", "" });
            dtm = Tabl(new object[] { "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", "", "", "", "", "" });
            il_ob = 0;
            il_dz += 1;
        }
    }
}

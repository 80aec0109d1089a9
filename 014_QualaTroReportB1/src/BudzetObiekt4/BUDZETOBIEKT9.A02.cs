/*
 * Computes subtotals, costs and result for the arrays tp, tw and tm, prints them as rows, adds
 * them into dtp, dtw and dtm, then resets the arrays and counts one more item.
 */
namespace QualaTro.Report.B1.BudzetObiekt4
{
    public partial class BUDZETOBIEKT9 : QualaTro.Algor.ReportBase
    {
        public void A02()
        {
                // Indices 6 to 10 sum to b, adding index 11 gives k, and index 12 minus k gives w;
                // e.g. tp[6..10]=1,2,3,4,5, tp[11]=5, tp[12]=30 gives b1=15, k1=20, w1=10.
                b1 = tp[6] + tp[7] + tp[8] + tp[9] + tp[10];
                b2 = tw[6] + tw[7] + tw[8] + tw[9] + tw[10];
                b3 = tm[6] + tm[7] + tm[8] + tm[9] + tm[10];
                k1 = b1 + tp[11];
                k2 = b2 + tw[11];
                k3 = b3 + tm[11];
                w1 = tp[12] - k1;
                w2 = tw[12] - k2;
                w3 = tm[12] - k3;
                if (start == false)
                {
                    NowaStrona(true);
                    PartAdd(true);
                }
                RunAlgor(raportShort, 91);
                DruP("p02", "Robocizna     ", tp[6], tw[6], tm[6], tw[6] + tm[6]);
                DruP("p02", "Materiał      ", tp[7], tw[7], tm[7], tw[7] + tm[7]);
                DruP("p02", "Sprzęt        ", tp[8], tw[8], tm[8], tw[8] + tm[8]);
                DruP("p02", "Usługi obce   ", tp[9], tw[9], tm[9], tw[9] + tm[9]);
                DruP("p02", "K-ty pozostałe", tp[10], tw[10], tm[10], tw[10] + tm[10]);
                DruP("p03", "Razem k-y bezp.", b1, b2, b3, b2 + b3);
                DruP("p02", "K-ty ogólne   ", tp[11], tw[11], tm[11], tw[11] + tm[11]);
                DruP("p03", "Razem koszty  ", k1, k2, k3, k2 + k3);
                DruP("p03", "Sprzedaż      ", tp[12], tw[12], tm[12], tw[12] + tm[12]);
                DruP("p04", "Wynik         ", w1, w2, w3, w2 + w3);

                // Must precede the reset below, or this item's values would be lost from the
                // totals.
                dtp = TablSum(dtp, tp);
                dtw = TablSum(dtw, tw);
                dtm = TablSum(dtm, tm);

                tp = TablCopy(tx);
                tw = TablCopy(tx);
                tm = TablCopy(tx);
                il_ob = il_ob + 1;
                start = false;
        }
    }
}

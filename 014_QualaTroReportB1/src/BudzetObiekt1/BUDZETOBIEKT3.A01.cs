/*
 * Handles one record per call: on the first call it fills the group heading from t1, adds t1
 * amounts to running totals and prints a "p01" line, then prints a "p11" line only for records
 * whose t1[15] is nonzero.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1
{
    public partial class BUDZETOBIEKT3 : ReportBase
    {
        public void A01()
        {
            il_rek += 1;
            // Only the call that raises il_rek to 1 runs this block.
            if (il_rek == 1)
            {
                //Wiersz "Razem"
                il = 0;
                dzial = t1[0];
                pozyc = t1[1];
                naz = DTVRead("Dzial", Trim(t1[0]), 3);
                dzial_nazwa = "Razem   " + naz;
                pozyc = t1[1];
                nazwa = t1[2];
                nob_pm = t1[4];
                ndz_pm = ndz_pm + t1[4];
                nfi_pm = nfi_pm + t1[4];
                bob_pm = t1[5];
                bdz_pm = bdz_pm + t1[5];
                bfi_pm = bfi_pm + t1[5];
                //Suma obiektów
                nob_bm = 0m;
                bob_bm = 0m;
                ldz_pm = t1[6];
                ldz_bm = t1[7];
                plan_dz = plan_dz + t1[3];
                plan_fi = plan_fi + t1[3];
                DruY("p01", t1[0], t1[1], t1[2], t1[3], t1[4], t1[5], "");
            }
            // A zero in t1[15] prints nothing and adds nothing; for example, t1[15]=5 and t1[17]=7
            // add 5 to each n*_bm sum and 7 to each b*_bm sum.
            if (t1[15] != 0m)
            {
                il = il + 1;

                DruY("p11", t1[8], t1[9], t1[10], t1[11], t1[15], t1[17], "");
                nob_bm = nob_bm + t1[15];
                bob_bm = bob_bm + t1[17];
                ndz_bm = ndz_bm + t1[15];
                bdz_bm = bdz_bm + t1[17];
                nfi_bm = nfi_bm + t1[15];
                bfi_bm = bfi_bm + t1[17];
            }
        }
    }
}

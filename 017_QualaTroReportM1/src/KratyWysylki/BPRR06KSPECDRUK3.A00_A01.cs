/*
 * A00 resets counters and the zeroed t2 totals before any rows are printed, and each A01 call then
 * prints one numbered row from t and adds it into t2.
 */
using QualaTro.Report;
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK3 : ReportBase
    {

        public void A00()
        {
            podpisy = ShowM("Czy drukować podpisy ?","Kraty",4,1);
            selekcja = true; //raportuj tylko zaznaczone
            RunAlgor(raportShort, 90);
            
            druknag = true;
            // Because lp restarts at zero, the first A01 call prints the header.
            lp = 0;
            x = 0;
            y = 0;
            masa_p = 0;
            idzlec = 0;

            t2 = SqlZerujT(t2);
            TOrder = Tabl(0);
            TKumul = Tabl(0);

            SqlSorti("t", TOrder, TKumul);

        }

        public void A01()
        {
            if (lp == 0)
                Header(raportShort, 91);

            lp = lp + 1;

            // The last column is t[3] plus t[4], so 5 and 2 print 7.
            DruY("p01", lp, t[1], t[2], t[3], (t[3] + t[4]));

            // Running totals start from the t2 zeroed in A00.
            t2 = TablSum(t2, t);
        }



    }
}

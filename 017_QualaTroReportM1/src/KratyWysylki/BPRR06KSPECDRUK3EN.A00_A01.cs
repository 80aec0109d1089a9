/*
 * A00 resets counters and the t2 running total and sorts t before any rows are handled; A01 then
 * prints each row with its number lp, printing the header first, and adds t into t2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK3EN:ReportBase
    {
        public void A00()
        {
            TPath = GetPath(0);
            EmfToSpoolStream(TPath + "kraty_logo.jpg", "LogoEMF");
            podpisy=ShowM("Czy drukować podpisy ?","Kraty",4,1);
            selekcja=true;
            RunAlgor(raportShort, 90);
            druknag = true;
            lp = 0;
            x = 0;
            y = 0;
            masa_p = 0;
            idzlec = 0;
            t2 = SqlZerujT(t2);
            TOrder =Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t",TOrder,TKumul);
        }
        //--------------------
        public void A01()
        {
            // Only the if guards Header, so it prints once, when lp is still zero from A00; the
            // increment runs on every call.
            if(lp==0) Header(raportShort, 91); lp = lp+ 1;
            DruY("p01", lp, t[1], t[2],  t[3], t[3] + t[4]);
            t2 = TablSum(t2, t);
        }
    }
}

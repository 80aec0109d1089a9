namespace QualaTro.Report.F1.KsWalutowe2
{
    public partial class ZOISWAL:Algor.ReportBase
    {
        public void A02()
        {
            //--------------------------------
            if (lp_2 > 1)
            {
                DruT("p06", t2z);
                // wn, ma and px are set from t2z entries 9 and 10 and "P02" before A10 runs.
                wn = t2z[9];
                ma = t2z[10];
                px = "P02";
                A10();
                DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "");    //TOTAL
            }
            // lp_2 is reset to zero whether or not the block ran.
            lp_2 = 0;
            DruP("p04", "", "", "", "", "", "", "", "", "", "", "", "");    //END KS.WALUTOWE
        }
    }
}

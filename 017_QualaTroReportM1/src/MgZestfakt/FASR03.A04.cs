namespace QualaTro.Report.M1.MgZestfakt
{
    public partial class FASR03
    {
        public void A04()
        {
            DruP("p04", t4[0], t4[1], t4[2], "", "", "", "Razem magazyn", "", "", t4[9], "", "", "", t4[13], "", t4[15]);
            lp_4 = 0;
            if (lp_5 == 0) t5 = TablCopy(t4); else t5 = TablSum(t5, t4);
            lp_5 = lp_5 + 1;
        }
    }
}

using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
{
    public partial class FASR04 : ReportBase
    {
        /// <summary>
        /// A document's line under the heads A91 prints, kept in t2 as FASR03's A01 keeps it (its quantity and value summed).
        /// </summary>
        public void A01()
        {
            DruP("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12]);
            if (lp_2 == 0)
                t2 = TablCopy(t);
            else
                foreach (var i in new[] { 9, 12 })
                    t2[i] = t2[i] + t[i];
            lp_2 = lp_2 + 1;
        }

        /// <summary>
        /// The document's total (its register, kind, number, date, buyer and agent with an invoice, else "Razem dokument"),
        /// carried into t3, as FASR03's A02 prints it in FASR04's columns.
        /// </summary>
        public void A02()
        {
            if (t2[1] == "")
                DruP("p02", "", "", "", "", "", "", "Razem dokument", "", "", t2[9], "", "", t2[12]);
            else
                DruP("p20", t2[0], t2[1], t2[2], t2[14], t2[13], t2[15], t2[16], "", t2[17], t2[9], "", "", t2[12]);
            lp_2 = 0;
            if (lp_3 == 0)
                t3 = TablCopy(t2);
            else
                t3 = TablSum(t3, t2);
            lp_3 = lp_3 + 1;
        }

        /// <summary>The document kind's total, carried into t4, as FASR03's A03.</summary>
        public void A03()
        {
            DruP("p03", t3[0], t3[1], t3[2], t3[3], "", "", "Razem ", "", "", t3[9], "", "", t3[12]);
            lp_3 = 0;
            if (lp_4 == 0)
                t4 = TablCopy(t3);
            else
                t4 = TablSum(t4, t3);
            lp_4 = lp_4 + 1;
        }
    }
}

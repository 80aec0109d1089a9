using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
{
    public partial class FASR03 : ReportBase
    {
        /// <summary>
        /// A document's line under the heads A91 prints; the document's first line kept in t2 (its register, number,
        /// invoice and buyer, which A02 prints) and its quantity and values summed there over its lines, as A02-A05 carry
        /// each total up (lp_2 counts the document's lines, A02 starts it again).
        /// </summary>
        public void A01()
        {
            DruP("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12], t[13], t[14], t[15]);
            if (lp_2 == 0)
                t2 = TablCopy(t);
            else
                foreach (var i in new[] { 9, 13, 15 })
                    t2[i] = t2[i] + t[i];
            lp_2 = lp_2 + 1;
        }
    }
}

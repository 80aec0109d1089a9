using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASNIP : ReportBase
    {
        /// <summary>
        /// A query row (an invoice's amounts at one VAT rate): printed as it stands unless only the invoices' sums are asked
        /// for (druk_sumy), the order and its description under it where they are asked for (druk_s 1), and kept in t2 with
        /// the invoice's net, VAT and gross summed, which A02 prints and adds to the contractor's total at the invoice's end.
        /// </summary>
        public void A01()
        {
            if (!druk_sumy)
                DruP("p01", lp + 1, t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12]);
            if (ToInt(druk_s) == 1 && !IsEmpty(t[13]))
                DruP("p05", "", t[13] + " " + t[18]);
            var sumy = t2;
            t2 = TablCopy(t);
            t2[9] = sumy[9] + t[9];
            t2[11] = sumy[11] + t[11];
            t2[12] = sumy[12] + t[12];
        }
    }
}

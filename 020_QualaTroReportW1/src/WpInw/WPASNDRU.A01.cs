/*
 * Prints one detail row of a paged report, keeping counters and sums in fields shared with the
 * rest of the partial class; it opens a sheet when ns is set and prints page totals when p1
 * reaches p2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpInw
{
    public partial class WPASNDRU : ReportBase
    {
        public void A01()
        {
            lpp = lpp + 1;
            p3 = p3 + 1;
            // Only the first call records t[0] as the start of both the sheet and page ranges.
            if (p3 == 1)
            {
                lpa0 = t[0];
                lps0 = t[0];
                _nrstrony = _nrstrony + 1;
            }
            if (ns)
            {
                s3 = Replace(s1, "<WHERE>", " ark.id=:id");
                SqlSetCommand(s3);
                SqlAddParameterT<long>("id", t[8]);
                SqlOpenQuery(0);
                // TGr holds the sheet's header row; its element 23 labels the sheet total.
                TGr = (object[])ReadSelect(0);
                NowaStrona();
                PartAdd(true);
                ns = false;
                lps0 = t[0];
            }
            p1 = p1 + 1;
            if (p1 == p2)
            {
                DruP(
                    "s01",
                    "",
                    "Razem strona nr " + ToString(_nrstrony) + " od poz. " + ToString(lps0) + " do poz. " + ToString(lps1),
                    "",
                    "",
                    "",
                    ""
                );
                DruP(
                    "s01",
                    "",
                    "Razem arkusz nr " + ToString(TGr[23]) + " od poz. " + ToString(lpa0) + " do poz. " + ToString(lpa1),
                    "",
                    "",
                    "",
                    ""
                );
                NowaStrona();
                // Each later break falls 35 rows after the previous one.
                p2 = p2 + 35;
                lps0 = t[0];
                _nrstrony = _nrstrony + 1;
            }
            DruP("p03", t[0], t[1], t[2], t[3], t[4], t[6], t[9]);
            suma = suma + t[4];
            sumaw = sumaw + t[6];
            // The last printed position closes the page and sheet ranges shown in the totals.
            lpa1 = t[0];
            lps1 = t[0];
            lporz_max = t[0];
        }
    }
}

/*
 * Prints one p01 detail row per record, and a p02 subtotal row each time the key pair t[3], t[4]
 * changes, while keeping group and overall sums of t[14] and t[15].
 */
namespace QualaTro.Report.M1.KratySql
{
    public partial class KRATYSQLFS : QualaTro.Algor.ReportBase
    {
        dynamic sumD1, sumD2, sumF1, sumF2, nr_z;
        public void A01()
        {
            // A change in either key closes the previous group, and licz > 0 skips the subtotal
            // when no rows are counted yet.
            if (((t[(3)] != nr_f) || (t[(4)] != nr_z)))
            {
                if ((licz > 0))
                {
                    DruP("p02", nr_f, nr_z, "", "", "", "", "", "", "", "", "", sumD1, sumD2, "", "");
                    licz = 0;
                    sumD1 = 0m;
                    sumD2 = 0m;
                }

                nr_f = t[(3)];
                nr_z = t[(4)];
            }

            licz = (licz + 1);
            DruP("p01", t[(3)], t[(4)], t[(5)], t[(6)], t[(7)], t[(8)], t[(9)], t[(10)], t[(11)], t[(12)], t[(13)], t[(14)], t[(15)], t[(16)], t[(17)]);
            // The sumD pair is reset with each subtotal, while the sumF pair keeps accumulating
            // across groups.
            sumD1 = (sumD1 + t[(14)]);
            sumD2 = (sumD2 + t[(15)]);
            sumF1 = (sumF1 + t[(14)]);
            sumF2 = (sumF2 + t[(15)]);
            if (zapis)
            {
                this.RunAlgor(raportShort, 63);
            }
        }
    }
}

/*
 * Prints one "p02" row in one of four column layouts chosen by n_uklad, then clears the ra_ totals
 * for the next group.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgAkcyzaNc
{
    public partial class FASA01CN : ReportBase
    {
        public void A12()
        {
 naz = naz.Replace("2L", "");
 naz = naz.Replace("1L", "");
 naz = naz.Replace("0,75L", "");
 naz = naz.Replace("0.75L", "");
 naz = naz.Replace("0,75 L", "");
 naz = naz.Replace("0,7L", "");
 naz = naz.Replace("0.7L", "");
 naz = naz.Replace("0,5L", "");
 naz = naz.Replace("0.5L", "");
 naz = ""; jm = "";
// Layouts 1 and 3 add a per-unit value, e.g. ra_5 = 10 over ra_3 = 4 gives 2.5; layouts 2 and 4
// add a difference column.
if (n_uklad == 1)
{
    // Guards on ra_3, the divisor.
    if (ra_3 != 0)
      cena1 = Round(ra_5 / ra_3, 2);
    else
      cena1 = 0d;
DruP("p02", ind, "", naz, jm, ra_3, cena1, ra_5, ra_6);
}
else if(n_uklad == 2)
DruP("p02", ind, "", naz, jm, ra_3, ra_5, ra_6, ra_6-ra_5);
else if(n_uklad == 3)
{
    // Divides ra_6, not ra_5.
    if (ra_3 != 0)
      cena2n = Round(ra_6 / ra_3, 2);
    else
      cena2n = 0d;
DruP("p02", ind, "", naz, jm, ra_3, cena2n, ra_5, ra_6);
}
else if(n_uklad == 4)
DruP("p02", ind, "", naz, jm, ra_3, ra_4, ra_6, ra_6-ra_4);
// Runs for any n_uklad, even one that printed no row.
ra_3 = 0m;
ra_4 = 0m;
ra_5 = 0m;
ra_6 = 0m;
ra_7 = 0m;
        }
    }
}

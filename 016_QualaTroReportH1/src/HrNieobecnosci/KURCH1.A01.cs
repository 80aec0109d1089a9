/*
 * Prints one row of t, folds it into t2 through TablSum, and adds selected columns to KUIDESUM.
 */
using System.Windows.Forms;

using QualaTro.Report.H1;

namespace QualaTro.Report.H1.HrNieobecnosci
{
public partial class KURCH1 : QualaTro.Algor.ReportBase
{
    public void A01 ()
    {
      if ((idfirm == "ZUP"))
      {
        t [14] = t [21];
      }
      lp += 1;
      // When lp reaches 1, the row prints as p01 with a new p and its identifying columns; later
      // rows print as p02 with those columns blank.
      if ((lp == 1))
      {
        p += 1;
        DruP ("p01", p, t [0], t [1] + " " + t [2], t [14], t [3], t [4], t [5], t [6], t [7], t [8], t [9]);
      }
      else
      {
        DruP ("p02", "", "", "", "", t [3], t [4], t [5], t [6], t [7], t [8], t [9]);
      }
      t2 = TablSum (t2, t);
      DTVAdd ("KUIDESUM", t [3], t [6], t [7], t [8], t [9], t [10], t [13], t [22], t [23], t [24], t [25]);
    }
}
}

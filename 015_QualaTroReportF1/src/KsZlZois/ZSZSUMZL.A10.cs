/*
 * A10 writes the non-negative difference of wn and ma into the fifth or sixth column of DruP, but
 * only when both are nonzero.
 */
using QualaTro.Algor;

namespace        QualaTro.Report.F1.KsZlZois
{
public partial class ZSZSUMZL: QualaTro.Algor.ReportBase
{
    public void A10()
    {
        // Reset first so fl_pers stays false when wn or ma is zero and nothing is written.
        fl_pers = false;
 		if (wn != 0m 
		    && ma != 0m)
        {
			// Equal values take this branch, so wn 5 and ma 5 write 0 in the fifth column.
			if (wn >= ma)
			{
				LineMove(-1, 1);
				DruP(px, "", "", "", wn - ma, "");

				fl_pers = true;
			}
			else
			{
				LineMove(-1, 1);
				DruP(px, "", "", "", "", ma - wn);

				fl_pers = true;
			}
		}
    }
}
}

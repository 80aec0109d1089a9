/*
 * Prints the analytic total row for the current dzial and obiekt, using the plan, meldunek or
 * wykonanie amounts that PMW selects, then resets il_rek1. For idfirm "PEC" it prints one row;
 * otherwise it prints an "S" row from the _s amounts and a "K" row from the plain ones. Any other
 * PMW prints nothing.
 */
using QualaTro.Algor;
using System.Data.OleDb;

namespace QualaTro.Report.B1.BudzetObiekt1
{
	public partial class BUDZETOBIEKT4 : ReportBase
	{
        #region Metody_ReportBase
        public void A03()
        {
            // This branch passes the pm plus bm sum straight to DruP and leaves the _rm fields
            // unchanged.
            if (idfirm == "PEC")
            {
                if (PMW == "P")
                {
                    DruP("p01", dzial, "", obiekt, "Plan           analit.razem " + suby, "", "", Plan_pm, Plan_bm, Plan_pm + Plan_bm, "");
                }
                else if (PMW == "M")
                {
                    DruP("p01", dzial, "", obiekt, "Meldunek   analit.razem " + suby, "", "", Meld_pm, Meld_bm, Meld_pm + Meld_bm, "");
                }
                else if (PMW == "W")
                {
                    DruP("p01", dzial, "", obiekt, "Wykonanie analit.razem " + suby, "", "", Wyko_pm, Wyko_bm, Wyko_pm + Wyko_bm, "");
                }
            }
            else
            {
                if (PMW == "P")
                {
                    // Storing the sums keeps them in the _rm fields after the call.
                    Plan_rm = Plan_pm + Plan_bm;
                    Plan_rm_s = Plan_pm_s + Plan_bm_s;
                    DruP("p01", dzial, "", obiekt, "Plan           analit.razem " + suby, "", "S", Plan_pm_s, Plan_bm_s, Plan_rm_s, "");
                    // Blank dzial, obiekt and label make this row a continuation of the "S" row.
                    DruP("p01", "", "", "", "", "", "K", Plan_pm, Plan_bm, Plan_rm, "");
                }
                else if (PMW == "M")
                {
                    Meld_rm = Meld_pm + Meld_bm;
                    Meld_rm_s = Meld_pm_s + Meld_bm_s;
                    DruP("p01", dzial, "", obiekt, "Meldunek   analit.razem " + suby, "", "S", Meld_pm_s, Meld_bm_s, Meld_rm_s, "");
                    DruP("p01", "", "", "", "", "", "K", Meld_pm, Meld_bm, Meld_rm, "");
                }
                else if (PMW == "W")
                {
                    Wyko_rm = Wyko_pm + Wyko_bm;
                    Wyko_rm_s = Wyko_pm_s + Wyko_bm_s;
                    DruP("p01", dzial, "", obiekt, "Wykonanie analit.razem " + suby, "", "S", Wyko_pm_s, Wyko_bm_s, Wyko_rm_s, "");
                    DruP("p01", "", "", "", "", "", "K", Wyko_pm, Wyko_bm, Wyko_rm, "");
                }
            }
            // Reset even when PMW matches no branch.
            il_rek1 = 0;
        }
        #endregion
    }
}

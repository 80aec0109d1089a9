/*
 * Writes the gap between wnw and maw as a positive amount in one of two final DruP columns when
 * both are nonzero, and sets fl_pers to report whether it wrote.
 */
#pragma warning disable 1591

namespace QualaTro.Report.F1.KsZoisWal
{
    #region Using Directives


    using QualaTro.Algor;

    #endregion

    public partial class ZOISZLWALD : ReportBase
    { 
	  public void A10()
        {
            // Stays false when either value is zero.
            this.fl_pers = false;
            if (wnw != 0m && maw != 0m)
            {
                // Equal values come here, so wnw=5 and maw=5 print 0.
                if (wnw >= maw)
                {
                    this.LineMove(-1, 1);
                    DruP(pw, "", "", "", "", "", "", "", "", "", "", "", "", wnw - maw, "");
                    this.fl_pers = true;
                }
                else
                {
                    this.LineMove(-1,1);
                    DruP(pw, "", "", "", "", "", "", "", "", "", "", "", "", "", maw - wnw);
                    this.fl_pers = true;
                }
            }
        }
    }
}
#pragma warning restore 1591

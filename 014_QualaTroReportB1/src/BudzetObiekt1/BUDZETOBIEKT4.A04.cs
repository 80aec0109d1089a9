/*
 * Adds the current Plan, Meld and Wyko values into two sets of running totals, dz and fi, after a
 * base-class call pair for "p02". The _s fields get the same treatment in their own totals.
 * Nothing here resets the dz or fi fields, so each call to A04 adds the current values on top of
 * what they already hold.
 */
#pragma warning disable 1591

namespace QualaTro.Report.B1.BudzetObiekt1
{
    
    public partial class BUDZETOBIEKT4 : QualaTro.Algor.ReportBase
    {
        
        public void A04()
        {
            // il_rek2 is zeroed first, before any of the base calls below run.
            this.il_rek2 = 0;
            // The base calls on "p02" run before any total is updated, so they see the dz and fi
            // fields as they stood before this call.
            base.LineMove(-1, "p02");
            base.DruP(new string[] {
                        "p02"});
            // Each source value goes into both its dz and its fi field and is left unchanged. For
            // example, if Plan_pm is 100, dzPlan_pm 250 becomes 350 and fiPlan_pm 40 becomes 140.
            this.dzPlan_pm = (this.dzPlan_pm + this.Plan_pm);
            this.dzPlan_bm = (this.dzPlan_bm + this.Plan_bm);
            this.dzPlan_rm = (this.dzPlan_rm + this.Plan_rm);
            this.dzMeld_pm = (this.dzMeld_pm + this.Meld_pm);
            this.dzMeld_bm = (this.dzMeld_bm + this.Meld_bm);
            this.dzMeld_rm = (this.dzMeld_rm + this.Meld_rm);
            this.dzWyko_pm = (this.dzWyko_pm + this.Wyko_pm);
            this.dzWyko_bm = (this.dzWyko_bm + this.Wyko_bm);
            this.dzWyko_rm = (this.dzWyko_rm + this.Wyko_rm);
            this.fiPlan_pm = (this.fiPlan_pm + this.Plan_pm);
            this.fiPlan_bm = (this.fiPlan_bm + this.Plan_bm);
            this.fiPlan_rm = (this.fiPlan_rm + this.Plan_rm);
            this.fiMeld_pm = (this.fiMeld_pm + this.Meld_pm);
            this.fiMeld_bm = (this.fiMeld_bm + this.Meld_bm);
            this.fiMeld_rm = (this.fiMeld_rm + this.Meld_rm);
            this.fiWyko_pm = (this.fiWyko_pm + this.Wyko_pm);
            this.fiWyko_bm = (this.fiWyko_bm + this.Wyko_bm);
            this.fiWyko_rm = (this.fiWyko_rm + this.Wyko_rm);
            // The _s fields follow the same pattern and never mix with the fields without _s.
            this.dzPlan_pm_s = (this.dzPlan_pm_s + this.Plan_pm_s);
            this.dzPlan_bm_s = (this.dzPlan_bm_s + this.Plan_bm_s);
            this.dzPlan_rm_s = (this.dzPlan_rm_s + this.Plan_rm_s);
            this.dzMeld_pm_s = (this.dzMeld_pm_s + this.Meld_pm_s);
            this.dzMeld_bm_s = (this.dzMeld_bm_s + this.Meld_bm_s);
            this.dzMeld_rm_s = (this.dzMeld_rm_s + this.Meld_rm_s);
            this.dzWyko_pm_s = (this.dzWyko_pm_s + this.Wyko_pm_s);
            this.dzWyko_bm_s = (this.dzWyko_bm_s + this.Wyko_bm_s);
            this.dzWyko_rm_s = (this.dzWyko_rm_s + this.Wyko_rm_s);
            this.fiPlan_pm_s = (this.fiPlan_pm_s + this.Plan_pm_s);
            this.fiPlan_bm_s = (this.fiPlan_bm_s + this.Plan_bm_s);
            this.fiPlan_rm_s = (this.fiPlan_rm_s + this.Plan_rm_s);
            this.fiMeld_pm_s = (this.fiMeld_pm_s + this.Meld_pm_s);
            this.fiMeld_bm_s = (this.fiMeld_bm_s + this.Meld_bm_s);
            this.fiMeld_rm_s = (this.fiMeld_rm_s + this.Meld_rm_s);
            this.fiWyko_pm_s = (this.fiWyko_pm_s + this.Wyko_pm_s);
            this.fiWyko_bm_s = (this.fiWyko_bm_s + this.Wyko_bm_s);
            this.fiWyko_rm_s = (this.fiWyko_rm_s + this.Wyko_rm_s);
        }
    }
}

#pragma warning restore 1591

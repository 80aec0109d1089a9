/*
 * Prints the "Razem" total row for the current group, adds the group's four amounts to the rkw_
 * running totals and, when zapis is set, saves those amounts and lp to the ks_wezwanie row whose
 * id is TID[0].
 */
namespace QualaTro.Report.F1.FiWezwanieEuro
{
    using QualaTro.Algor;
    using System.Runtime.CompilerServices;

    public partial class WEZWFAKTODSW : ReportBase
    {
        public void A12()
        {
            base.LineMove(-1, "p03");
            base.DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            this.DruP("p02", "", "", "", "", "Razem", "", base.kw_fak, base.kw_ods, base.kw_fakw, base.kw_odsw);
            // Adds the group sums to the report totals; kw_ values are not reset here.
            base.rkw_fak += base.kw_fak;
            base.rkw_ods += base.kw_ods;
            base.rkw_fakw += base.kw_fakw;
            base.rkw_odsw += base.kw_odsw;
            if (base.zapis)
            {
                base.SqlSetCommand("update ks_wezwanie set kwota=:kw_fak, k_odsetek=:k_odsetek, kwotaw=:kw_fakw, k_odsetekw=:k_odsetekw, lp_max=:lp_max where id=:TID ", 0);
                // Only the first TID entry identifies the updated row.
                this.SqlAddParameter("TID", base.TID[0]);
                this.SqlAddParameter("kw_fak", base.kw_fak);
                this.SqlAddParameter("k_odsetek", base.kw_ods);
                this.SqlAddParameter("kw_fakw", base.kw_fakw);
                this.SqlAddParameter("k_odsetekw", base.kw_odsw);
                this.SqlAddParameter("lp_max", base.lp);
                base.SqlOpenDml();
            }
        }
    }
}

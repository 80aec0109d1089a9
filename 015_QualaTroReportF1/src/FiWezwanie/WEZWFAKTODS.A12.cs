/*
 * Prints a totals row for the current section, adds its invoice and interest sums to running
 * totals, and, when zapis is set, writes those sums and lp to the ks_wezwanie row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanie
{
    public partial class WEZWFAKTODS:ReportBase
    {
        public void A12()
        {
            LineMove(-1, "p03");
            DruP(new[] { "p03", "", "", "", "", "", "", "", "" });
            DruP("p02", "", "", "", "", "Razem", kw_fak, "",kw_ods);
            rkw_fak += kw_fak;
            rkw_ods += kw_ods;
            if (zapis)
            {
                // The k_odsetek parameter carries kw_ods, and lp_max takes the current lp.
                SqlSetCommand(" UPDATE ks_wezwanie SET kwota=:kw_fak, k_odsetek=:k_odsetek,lp_max=:lp_max WHERE id=:TID ", 0);
                SqlAddParameter("TID", TID[0]);
                SqlAddParameter("kw_fak", kw_fak);
                SqlAddParameter("k_odsetek", kw_ods);
                SqlAddParameter("lp_max", lp);
                SqlOpenDml();
            }
        }




    }
}

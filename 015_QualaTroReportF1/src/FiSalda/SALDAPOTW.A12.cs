/*
 * Prints the summary row for the current balance group, adds its receivable and payable amounts to
 * the running totals, and, when saving is on, writes them back to the matching ks_salda row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSalda
{
    public partial class SALDAPOTW : ReportBase
    {

        public void A12()
        {
            // podsumowanie

            LineMove(-1, "p03"); DruP("p03", "", "", "", "", "", "", "", "");
            DruP("p02", "", "", "", "", "Razem", "", kw_nal, kw_zob);
            // Each call adds this group's amounts to the report-wide totals, so calling it twice
            // for one group would count them twice.
            rkw_nal += kw_nal; rkw_zob += kw_zob;

            if (zapis)
            {
                SqlSetCommand("update ks_salda set kwota_nal = :kwota_nal, kwota_zob = :kwota_zob where id = :TID ");
                SqlAddParameter("TID", TID);
                SqlAddParameter("kwota_nal", kw_nal);
                SqlAddParameter("kwota_zob", kw_zob);
                SqlAddParameter("lp_max", lp);
                SqlOpenDml();

            }
        }
    }
}

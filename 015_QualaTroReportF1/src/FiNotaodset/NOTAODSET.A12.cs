/*
 * Prints a row labelled "Razem" with kw_ods, adds kw_ods into rkw_ods, and, when zapis is set,
 * stores kw_ods and lp on the ks_notaods row whose id is TID[0].
 */
using QualaTro.Algor;
using System.Drawing.Printing;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.FiNotaodset
{
    public partial class NOTAODSET : ReportBase
    {

        public void A12()
        {

            LineMove(-1, "p03");
            DruP(new string[] { "p03", "", "", "", "", "", "", "", "" });
            DruP("p02", "", "", "", "", "", "", "Razem", kw_ods);
            // rkw_ods grows by kw_ods on each call, e.g. 10 then 5 gives 15.
            rkw_ods += kw_ods;

            if (zapis)
            {
                SqlSetCommand(" UPDATE ks_notaods SET k_odsetek = :k_odsetek, lp_max = :lp_max WHERE id = :TID ", 0);
                SqlAddParameter("TID", TID[0]);
                SqlAddParameter("k_odsetek", kw_ods);
                SqlAddParameter("lp_max", lp);
                // Runs only after all three placeholders are bound.
                SqlOpenDml();
            }
        }
    }
}

/*
 * Passes one record's base-class fields to DruY as three lines, then zeroes its two amounts.
 */
namespace QualaTro.Report.F1.FiNotaodset
{
    using QualaTro.Algor;
    using System.Runtime.CompilerServices;

    public partial class BFR04DRU0 : ReportBase
    {


        public void A22()
        {
            //  linia 1

            base.LineMin(3, "w01");
            DruY("w01", "_" + base.nr_wez, base.nr_kontr, base.nazwa_kon, "", base.kw_fak, base.kw_ods, "", "", "");

            //  linia 2
            DruY("w01", "", "", base.ulica_kon, "", "", "", "", "", "");

            DruY("w02", "", "", base.kod_kon, "", "", "", "", "", "");
            // Both amounts are cleared only after the first DruY call has taken them, so they are
            // zero when A22 returns.
            base.kw_fak = 0m;
            base.kw_ods = 0m;
        }
    }


}

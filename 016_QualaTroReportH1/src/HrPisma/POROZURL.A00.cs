/*
 * Prepares the POROZURL report: defaults datap, zeroes lp and eight url_ totals, calls A90, then
 * builds the header and sorts "t" with TOrder and TKumul.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPisma
{
    public partial class POROZURL : ReportBase
    {
        public new void A00()
        {
            // Only an empty datap is replaced, so a date set by the caller is kept.
            if (IsEmpty(datap))
            {
                datap = DataNowD();
            }

            lp = 0;
            url_zal_m = 0;
            url_biez_m = 0;
            url_dod_zal_m = 0;
            url_dod_biez_m = 0;
            url_zal_g = 0;
            url_biez_g = 0;
            url_dod_zal_g = 0;
            url_dod_biez_g = 0;
            raport = "POROZURL";

            A90();

            Header(this.raport, 91);
            // Both tables must exist before SqlSorti receives them.
            this.TOrder = Tabl(new object[] { 8 });
            this.TKumul = Tabl(new object[] { 130 });
            SqlSorti("t", this.TOrder, this.TKumul);
        }
    }
}

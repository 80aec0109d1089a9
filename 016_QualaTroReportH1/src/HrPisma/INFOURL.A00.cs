/*
 * Sets up an INFOURL report run by defaulting the date, zeroing the totals and setting the report
 * name, then calls A90 and Header and passes two loaded tables to SqlSorti.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPisma
{
    public partial class INFOURL : ReportBase
    {
        public void A00()
        {
            //Если дата не заполнена, то сегодня
            if (IsEmpty(datap))
            {
                datap = DataNowD();
            }
            // Zeroed on every call so values left in these fields by an earlier run do not carry
            // over.
            lp = 0; url_zal_m = 0; url_biez_m = 0; url_dod_zal_m = 0; url_dod_biez_m = 0;
            url_zal_g = 0; url_biez_g = 0; url_dod_zal_g = 0; url_dod_biez_g = 0; zal_m = 0; zal_g = 0;
            raport = "INFOURL";

            A90();
            Header(raport, 91);

            TOrder = Tabl(8);
            TKumul = Tabl(130);

            SqlSorti("t", TOrder, TKumul);
        }
    }
}

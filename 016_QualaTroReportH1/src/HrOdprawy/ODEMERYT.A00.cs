/*
 * Fills datap and wysokosc with defaults when empty, resets lp, runs two raportShort steps, then
 * builds two tables and passes them to SqlSorti.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODEMERYT : ReportBase
    {
        public void A00()
        {
            // A datap that is already set is kept; only an empty one takes today's date.
            if (IsEmpty(datap))
            {
                datap = DataNowD();
            }
            if (IsEmpty(wysokosc))
            {
                wysokosc = "NIE WYBRANO";
            }
            // lp is set to zero before the raportShort steps run.
            lp = 0;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);

            TOrder = Tabl(4);
            TKumul = Tabl(120);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}

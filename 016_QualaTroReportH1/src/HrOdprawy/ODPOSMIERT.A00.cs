/*
 * Fills empty datap and wysokosc with defaults, resets lp, runs RunAlgor and Header on
 * raportShort, then passes Tabl(4) and Tabl(120) to SqlSorti.
 */
using QualaTro.Algor;
using System.Drawing.Drawing2D;


namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODPOSMIERT : ReportBase
    {
        public void A00()
        {

            if (IsEmpty(datap)) { datap = DataNowD(); }
            if (IsEmpty(wysokosc)) { wysokosc = "NIE WYBRANO"; }
            lp = 0;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            TOrder = Tabl(4);
            TKumul = Tabl(120);


            // Runs last because it receives TOrder and TKumul, which are assigned just above.
            SqlSorti("t", TOrder, TKumul);




        }




    }
}

/*
 * A00 defaults datap and czynniki, resets lp, runs steps 90 and 91 and passes tables 8 and 130 to
 * SqlSorti; A91 sets report flags and picks the NAGLOWEKKADR variant from pieczec.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWUP : ReportBase
    {
        public void A91()
        {
            // An empty pieczec counts as true, so variant 0 is run.
            if (IsEmpty(pieczec))
                pieczec = true;

            raport_regon = true;
            raport_wydruk = datap;

            if (pieczec)
                RunAlgor("NAGLOWEKKADR", 0);
            else
                RunAlgor("NAGLOWEKKADR",1);
        }

        public void A00()
        {
            if (IsEmpty(datap))
                datap = DataNowD();
            czynniki = Coalesce(czynniki, "");

            lp = 0;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            TOrder = Tabl(8);
            TKumul = Tabl(130);

            SqlSorti("t", TOrder, TKumul);
        }
    }
}

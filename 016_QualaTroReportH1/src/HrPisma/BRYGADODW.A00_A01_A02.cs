/*
 * Prepares and draws a report: A00 defaults the date, resets the counter lp and sorts using two
 * tables; A01 draws A10 at positions 5 and 155 around a dashed rule; A02 increments lp.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrPisma
{
    public partial class BRYGADODW : ReportBase
    {
        public void A00()
        {
            if (IsEmpty(datap)) {datap = DataNowD();}
            lp = 0;
            selekcja =  true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            TOrder = Tabl(7);
            TKumul = Tabl(130);
            SqlSorti("t", TOrder, TKumul);
        }
        public void A01()
        {
            // While lp is still zero after A00, this stays on the current page; once A02 has run,
            // A01 starts a new page first.
            if (lp > 0) {NowaStrona();}
            p = 5; A10();
            Draw("STR", "-------------------------------------------------------------------------------------------------------------------------------------------", "Arial", 12, 2, 0, 0, 0, 5, 145, 0);
            p = 155; A10();
        }
        public void A02()
        {
            // A01 reads this counter to decide on a page break.
            lp = lp + 1;
        }
    }
}

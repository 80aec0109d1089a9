/*
 * Initialises the report's shared state: resets the lp_ counters, calls RunAlgor and Header with
 * selekcja on, builds TOrder and TKumul, clears t2 to t6 and then passes both tables to SqlSorti.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.M1.MgZestfakt
{
    //R09-1: Prezentacje wielowymiarowe - Zestawienie faktury
    public partial class FASR03 : ReportBase
    {
        public void A00()
        {
            f0 = ToInt(LengthText("XXXXXXXXXXXX", "Arial", 8, 0));
            lp_6 = 0;
            lp_5 = 0;
            lp_4 = 0;
            lp_3 = 0;
            lp_2 = 0;
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            // selekcja stays true only for the RunAlgor and Header calls.
            selekcja = false;
            TOrder = Tabl(21);
            TKumul = Tabl(19, 14, 9, 5, 0);

            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);
            t4 = SqlZerujT(t4);
            t5 = SqlZerujT(t5);
            t6 = SqlZerujT(t6);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}

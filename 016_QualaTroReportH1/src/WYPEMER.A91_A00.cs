/*
 * Two report steps: A00 defaults the date, resets lp, runs step 90 and header 91, then sorts
 * through SqlSorti, while A91 copies the date and draws the page heading.
 */
using System.Drawing.Printing;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Dynamic;
using System.Runtime.CompilerServices;
namespace QualaTro.Report.H1
{
    namespace HrWypowiedzenia
    {
        public partial class WYPEMER : ReportBase
        {
            public void A91()
            {
                // An empty pieczec counts as true, so NAGLOWEKKADR gets 0 unless pieczec was set
                // false.
                if (IsEmpty(pieczec))
                {
                    pieczec = true;
                }
                // raport_wydruk takes datap, which A00 sets to today when empty.
                raport_wydruk = datap;
                if (pieczec)
                {
                    RunAlgor("NAGLOWEKKADR", 0);
                }
                else
                {
                    RunAlgor("NAGLOWEKKADR", 1);
                }
                Draw(new object[] { "STR", "", "Verdana", 12, 1, 0, 0, 0, 60, 30, 0 });
                LineMove(1, 35);
            }

            public void A00()
            {
                // Without a supplied date, today's date is used.
                if (IsEmpty(datap))
                {
                    datap = DataNowD();
                }
                lp = 0;
                RunAlgor(raportShort, 90);
                Header(raportShort, 91);
                // Both one-entry tables are passed with "t" to SqlSorti.
                TOrder = Tabl(new object[] { 9 });
                TKumul = Tabl(new object[] { 130 });
                SqlSorti("t", TOrder, TKumul);
            }
        }
    }
}

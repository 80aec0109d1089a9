/*
 * Draws a page: a background image covering 0,0 to 210,297, then Verdana text from t, opis_stan
 * and inne at fixed positions; when zalacznik is set, a further page holds two A10 calls separated
 * by a dashed line.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class SKIERBADFALCK : ReportBase
    {
        public void A01()
        {
            // A new page is started first only when lp exceeds zero.
            if (lp > 0)
                NowaStrona();

            Draw("EMF", 0, 0, 210, 297, "falck");
            Draw("STR", t[1] + " " + t[2], "Verdana", 10, 0, 0, 0, 0, 40, 70, 0);
            Draw("STR", t[3], "Verdana", 10, 0, 0, 0, 0, 130, 70, 0);
            Draw("STR", t[4], "Verdana", 10, 0, 0, 0, 0, 35, 75, 0);
            Draw("STR", t[5], "Verdana", 10, 0, 0, 0, 0, 130, 75, 0);
            Draw("STR", t[6], "Verdana", 10, 0, 0, 0, 0, 20, 89, 0);
            Draw("STR", opis_stan, "Verdana", 10, 0, 0, 0, 0, 110, 114, 0);
            Draw("STR", inne, "Verdana", 10, 0, 0, 0, 0, 90, 230, 0);
            if (zalacznik)
            {
                p = 5;
                NowaStrona();
                A10();
                Draw("STR", "-------------------------------------------------------------------------------------------------------------------------------------------", "Arial", 12, 2, 0, 0, 0, 5, 145, 0);
                // p rises by 15 between the two A10 calls.
                p = p + 15;
                A10();
            }
        }
    }
}

/*
 * Fills one form asking for a military severance payment for an employee called up for service: a
 * bold heading from t[3], Courier rows with the call-up date and the name from t[1] and t[2], the
 * legal basis and a signature block, with p advancing down the page after each row.
 */
using QualaTro.Algor;
using System.Linq.Expressions;

namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODWOJSKOW : ReportBase
    {
        public void A01()
        {
            // A new page is started only when lp is positive, so the first form goes on the
            // current page.
            if (lp > 0)
            {
                NowaStrona();
            }
            Draw("STR", t[3], "Verdana", 9, 1, 0, 0, 0, 5, 29, 0);
            p = 55;
            Draw("STR", "       W związku z powołaniem z dniem", "Courier New", 10, 0, 0, 0, 0, 5, p, 0);
            // x is 5 plus xDraw; each value is drawn bold 2 right of x and 1 above p, over the
            // dotted line drawn at x.
            x = 5 + xDraw;
            // An empty data falls back to DataNowD() and keeps that value in the field.
            if (IsEmpty(data)) data = DataNowD();
            Draw("STR", Format(data, "dd.MM.yyyy"), "Courier New", 10, 1, 0, 0, 0, x + 2, p - 1, 0);
            Draw("STR", "............ do odbycia zasadniczej służby wojskowej", "Courier New", 10, 0, 0, 0, 0, x, p, 0);
            p = p + 5;
            Draw("STR", "(lub jej formy zastępczej) naszego pracownika Pana(ią)", "Courier New", 10, 0, 0, 0, 0, 5, p, 0);
            x = 5 + xDraw;
            Draw("STR", t[1] + " " + t[2], "Courier New", 10, 1, 0, 0, 0, x + 2, p - 1, 0);
            Draw("STR", "..................................", "Courier New", 10, 0, 0, 0, 0, x, p, 0);
            p = p + 5;
            Draw("STR", "Dział Kadr zwraca się z prośbą o wypłacenie odprawy wojskowej w wysokości dwutygodniowego", "Courier New", 10, 0, 0, 0, 0, 5, p, 0);
            p = p + 5;
            Draw("STR", "wynagrodzenia obliczonego jak za urlop wypoczynkowy.", "Courier New", 10, 0, 0, 0, 0, 5, p, 0);
            p = p + 10;
            Draw("STR", "Podstawa prawna:", "Courier New", 10, 4, 0, 0, 0, 5, p - 1, 0);
            p = p + 5;
            Draw("STR", "Art. 125 jednolity tekst ustawy z dnia 21 listopada 1967 r.", "Courier New", 10, 0, 0, 0, 0, 5, p, 0);
            p = p + 35;
            Draw("STR", "............................", "Courier New", 10, 0, 0, 0, 0, 130, p, 0);
            p = p + 5;
            Draw("STR", "podpis pracodawcy lub   ", "Courier New", 9, 2, 0, 0, 0, 140, p, 0);
            p = p + 4;
            Draw("STR", "osoby upoważnionej      ", "Courier New", 9, 2, 0, 0, 0, 142, p, 0);
        }
    }
}

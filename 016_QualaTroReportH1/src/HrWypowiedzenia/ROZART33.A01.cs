/*
 * Draws one page of a Polish notice that ends an employment contract with a notice period.
 * Positions advance down the page in the shared counter p, which starts at 30. Person, address and
 * date values from t, okres, data and punkt_u are printed over dotted fill-in lines, followed by
 * the legal basis, the appeal instructions and two signature fields.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class ROZART33 : ReportBase
    {
        public void A01()
        {
            // Only calls after the first, when lp is above zero, start a fresh page; lp itself is
            // not changed here.
            if (lp > 0) NowaStrona();
            Draw("STR",t[8],"Verdana",9,1,0,0,0,5,25,0);
            // p is reset on every call, so each notice lays out from the same top offset.
            p = 30;
            linie = 6;
            A19();
            // Labels, dotted lines and values share a row: the dots go one unit below p, and the
            // values t[1] and t[2] go slightly to the right of the dots.
            Draw("STR", "Pan(i)", "Courier New", 10, 0, 0, 0, 0, 100, p,0,1);
            Draw("STR", "............................................", "Courier New", 10, 0, 0, 0, 0, 100, p+1,0,0,1);
            Draw("STR", t[1] + " " + t[2], "Courier New", 10, 1, 0, 0, 0, 103, p,0);
            p += 5;
            Draw("STR", "zamieszkały(a)", "Courier New", 10, 0, 0, 0, 0, 100, p,0,1);
            Draw("STR", "............................................", "Courier New", 10, 0, 0, 0, 0, 100, p+1,0,0,1);
            Draw("STR", t[3], "Courier New", 10, 1, 0, 0, 0, 103, p,0);
            p += 5;
            Draw("STR", "............................................", "Courier New", 10, 0, 0, 0, 0, 100, p+1,0,0,1);
            Draw("STR", t[4], "Courier New", 10, 1, 0, 0, 0, 103, p,0);
            linie = 3;
            A19();
            // Two steps of 5 leave a 10-unit gap before the body text.
            p += 5;
            p += 5;
            Draw("STR", "Rozwiązuję z Panem(nią) umowę o pracę zawartą w dniu", "Courier New", 10, 0, 0, 0, 0, 20, p,0);
            Draw("STR", t[5], "Courier New", 10, 1, 0, 0, 0, 140,p-1,0);
            Draw("STR", ".............. ", "Courier New", 10, 0, 0, 0, 0, 135, p,0,0,1);
            Draw("STR", "z zachowaniem", "Courier New", 10, 0, 0, 0, 0, 172, p,0);
            p += 5;
            Draw("STR", "okresu wypowiedzenia, który upłynie w dniu", "Courier New", 10, 0, 0, 0, 0, 58, p,0);
            Draw("STR", "....................                                              ..............", "Courier New", 10, 0, 0, 0, 0, 10, p,0,0,1);
            // okres and the formatted data sit one unit above the dotted row at x 13 and x 160,
            // filling its two dotted runs.
            Draw("STR", okres, "Courier New", 10, 1, 0, 0, 0, 13, p-1,0);
            Draw("STR", Format(data, "dd.MM.yyyy"), "Courier New", 10, 1, 0, 0, 0, 160, p-1,0);
            linie = 3;
            A19();
            Draw("STR", "Podstawa prawna:", "Courier New", 10, 4, 0, 0, 0, 10, p,0);
            p += 5;
            // With an empty punkt_u, only Art. 33 is cited. Otherwise the contract clause is
            // added, so punkt_u 4 gives "… oraz ust. 4 umowy o pracę z dnia " + t[5] + " r.".
            if (IsEmpty(punkt_u))
                {
                    Draw("STR", "Art. 33 Kodeksu Pracy", "Courier New", 10, 1, 0, 0, 0, 10, p,0);
                }
            else
                {
                    Draw("STR", "Art. 33 Kodeksu Pracy oraz ust. " + ToString(punkt_u) + " umowy o pracę z dnia " + t[5] + " r." , "Courier New", 10, 1, 0, 0, 0, 10, p,0);
                }
            linie = 3;
            A19();
            Draw("STR", "Pouczenie:", "Courier New", 10, 4, 0, 0, 0, 10, p,0);
            p += 5;
            Draw("STR", "Jednocześnie informuję, iż w terminie 21 dni od dnia doręczenia niniejszego pisma przy-", "Courier New", 10, 0, 0, 0, 0, 10, p,0);
            p += 5;
            Draw("STR", "-sługuje Panu(i) prawo wniesienia odwołania do:", "Courier New", 10, 0, 0, 0, 0, 10, p,0);
            p += 5;
            // If the combined lengths of t[6] and t[7] are over 80, each gets its own dotted row,
            // for example 50 + 35 = 85, and p moves down one more step of 5. Otherwise both are
            // joined with ", " on one row.
            if (Length(t[6]) + Length(t[7]) > 80)
            {
                Draw("STR", ".....................................................................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0,0,1);
                Draw("STR", t[6] , "Courier New", 10, 1, 0, 0, 0, 15, p-1, 0);
                p += 5;
                Draw("STR", ".....................................................................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0, 0, 1);
                Draw("STR", t[7] , "Courier New", 10, 1, 0, 0, 0, 15, p-1, 0);
            }
            else 
            {
                Draw("STR", ".....................................................................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0, 0, 1);
                Draw("STR", t[6] + ", " + t[7], "Courier New", 10, 1, 0, 0, 0, 15, p-1, 0);
            }
            linie = 9;
            A19();
            Draw("STR", "................................                       ............................ ", "Courier New", 10, 0, 0, 0, 0, 13, p,0);
            p += 5;
            // The wide inner spaces line up the employee and employer captions under the two
            // dotted signature lines above.
            Draw("STR", "potwierdzenie odbioru pracownika                                 podpis pracodawcy lub   ", "Courier New", 9,2, 0, 0, 0, 15, p,0);
            p += 4;
            Draw("STR", "data i podpis                                              osoby upoważnionej      ", "Courier New", 9, 2, 0, 0, 0, 30, p,0);
           
        }
    }
}

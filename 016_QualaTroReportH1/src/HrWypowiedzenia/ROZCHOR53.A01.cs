/*
 * Lays out one page of a letter ending an employment contract without notice because of long-term
 * illness, citing Art. 53 of the Polish Labour Code. A01 writes fixed template text, dotted
 * fill-in lines and values taken from t, data and wersja through repeated Draw calls. It sets
 * linie and calls A19 before each block. Lines are placed by adding 5, and once 4, to p after
 * drawing, so the call order fixes the layout.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using System.Linq.Expressions;
using Microsoft.VisualBasic;



namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class ROZCHOR53 : ReportBase
    {
        public void A01()
        {
            // A new page is started first only when lp is above zero; at zero or below, drawing
            // continues on the current page.
            if (lp > 0)
            {
                this.NowaStrona();
            }
            Draw("STR", t[8], "Verdana", 9, 1, 0, 0, 0, 5, 25, 0);
            // Resetting p to 35 makes the letter's vertical layout independent of whatever p held
            // before.
            p = 35;
            linie = 5;
            A19();
            Draw("STR", "        Pan(i)", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            // The dotted line goes at p + 1 and the bold value at p with a larger x, so the value
            // sits just above the line and slightly to its right.
            Draw("STR", "...........................................", "Courier New", 10, 0, 0, 0, 0, 105, p + 1, 0, 0, 1);
            Draw("STR", t[1] + " " + t[2], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
            p += 5;
            Draw("STR", "zamieszkały(a)", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            Draw("STR", "...........................................", "Courier New", 10, 0, 0, 0, 0, 105, p + 1, 0, 0, 1);
            Draw("STR", t[3], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);

            p += 5;
            Draw("STR", "              ", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            Draw("STR", "...........................................", "Courier New", 10, 0, 0, 0, 0, 105, p + 1, 0, 0, 1);
            Draw("STR", t[4], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);

            linie = 4;
            A19();
            Draw("STR", "Z dniem               rozwiązuję z Panem(nią) bez zachowania okresu wypowiedzenia ", "Courier New", 10, 0, 0, 0, 0, 20, p, 0);
            Draw("STR", "        .............", "Courier New", 10, 0, 0, 0, 0, 20, p + 1, 0, 0, 1);
            Draw("STR", Format(data, "dd.MM.yyyy"), "Courier New", 10, 1, 0, 0, 0, 40, p, 0);
            p += 5;
            Draw("STR", "umowę o pracę zawartą w dniu .............. z powodu: ................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            // Both bold values are drawn at p - 1 so they land over the blanks of the template
            // line drawn at p, at x 75 and 135.
            Draw("STR", t[5], "Courier New", 10, 1, 0, 0, 0, 75, p - 1, 0);
            Draw("STR", "długotrwałej choroby", "Courier New", 10, 1, 0, 0, 0, 135, p - 1, 0);
            linie = 3;
            A19();

            Draw("STR", "Podstawa prawna:", "Courier New", 10, 4, 0, 0, 0, 10, p, 0);
            p += 5;
            // wersja follows "pkt 1" with no space, so any separator must come from wersja itself.
            Draw("STR", "Art. 53 § 1 pkt 1" + wersja + " Kodeksu Pracy", "Courier New", 10, 1, 0, 0, 0, 10, p, 0);
            linie = 3;
            A19();
            Draw("STR", "Pouczenie:", "Courier New", 10, 4, 0, 0, 0, 10, p, 0);
            p += 5;
            Draw("STR", "Jednocześnie informuję, iż w terminie 21 dni od dnia doręczenia niniejszego pisma przy-", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            p += 5;
            Draw("STR", "-sługuje Panu(i) prawo wniesienia odwołania do:", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            p += 5;
            // Example: lengths 50 and 40 total 90, over 80, so each value gets its own dotted line
            // and p advances another 5. At 80 or less they share one line joined by ", ". The test
            // does not count those two extra characters.
            if (Length(t[6]) + Length(t[7]) > 80)
            {
                Draw("STR", "......................................................................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0, 0, 1);
                Draw("STR", t[6], "Courier New", 10, 1, 0, 0, 0, 15, p - 1, 0);
                p += 5;
                Draw("STR", "......................................................................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0, 0, 1);
                Draw("STR", t[7], "Courier New", 10, 1, 0, 0, 0, 15, p - 1, 0);
            }
            else
            {
                Draw("STR", "......................................................................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0, 0, 1);
                Draw("STR", t[6] + ", " + t[7], "Courier New", 10, 1, 0, 0, 0, 15, p - 1, 0);
            }
            linie = 8;
            A19();
            Draw("STR", "................................                       ............................ ", "Courier New", 10, 0, 0, 0, 0, 13, p, 0);
            p += 5;
            Draw("STR", "potwierdzenie odbioru pracownika                                 podpis pracodawcy lub   ", "Courier New", 9, 2, 0, 0, 0, 15, p, 0);
            // The second caption line advances only 4 because the captions use size 9.
            p += 4;
            Draw("STR", "data i podpis                                              osoby upoważnionej      ", "Courier New", 9, 2, 0, 0, 0, 30, p, 0);

        }
    }
}

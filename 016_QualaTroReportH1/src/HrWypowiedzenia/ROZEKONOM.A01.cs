/*
 * Lays out a one-page notice terminating an employment contract, working top to bottom. The layout
 * has a company header, the employee's name and address, the notice period and end date, a
 * free-text reason, the legal basis, the appeal instruction, and signature lines. The field p
 * carries the vertical position from one Draw call to the next and mostly grows by 5 per text
 * line. The field linie is set before each A19 call. The ROZEKONOM field values are printed beside
 * fixed Polish text.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class ROZEKONOM : ReportBase
    {
        public void A01()
        {
            // When lp is above zero, a page break comes before anything is drawn, so each later
            // notice begins on a fresh page.
            if (lp > 0) { NowaStrona(); }
            Draw("STR", t.firmy_nazwa, "Verdana", 9, 1, 0, 0, 0, 5, 25, 0);
            // Resets the vertical cursor, so the layout below never depends on where an earlier
            // page ended.
            p = 35;
            linie = 5;
            A19();
            
            Draw("STR", "        Pan(i)", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            // The dotted rule sits one unit below the label's baseline (p + 1), and the value on
            // the next line is drawn over it at x 110.
            Draw("STR", "               ............................................", "Courier New", 10, 0, 0, 0, 0, 70, p+1, 0, 0, 1);
            Draw("STR", t.prcIMIĘ + " " + t.prcNAZWISKO, "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
            p += 5;
            Draw("STR", "zamieszkały(a)", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            Draw("STR", "               ............................................", "Courier New", 10, 0, 0, 0, 0, 70, p + 1, 0, 0, 1);
            Draw("STR", t.prcSADRES, "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
            p += 5;
            Draw("STR", "              ", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            Draw("STR", "               ............................................", "Courier New", 10, 0, 0, 0, 0, 70, p + 1, 0, 0, 1);
            // Prints the fifth entry of t as the second address line, aligned under the street
            // address.
            Draw("STR", t[4], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
            linie = 4;
            A19();
            Draw("STR", "Rozwiązuje z Panem(nią) umowę o pracę zawartą w dniu                 z zachowaniem ", "Courier New", 10, 0, 0, 0, 0, 20, p, 0);
            Draw("STR", "                                                     ...............", "Courier New", 10, 0, 0, 0, 0, 20, p + 1, 0, 0, 1);
            Draw("STR", t.okres, "Courier New", 10, 1, 0, 0, 0, 140, p, 0);
            p += 5;
            Draw("STR", "                       okresu wypowiedzenia, który upłynie w dniu", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            Draw("STR", "......................                                            ...............", "Courier New", 10, 0, 0, 0, 0, 10, p + 1, 0, 0, 1);
            // This okres is the class's own field, not t.okres. It fills the left dotted gap,
            // while the date goes in the right gap on the same row.
            Draw("STR", okres, "Courier New", 10, 1, 0, 0, 0, 13, p, 0);

            // The end date prints as day, month and four-digit year, separated by dots.
            Draw("STR", Format(data, "dd.MM.yyyy"), "Courier New", 10, 1, 0, 0, 0, 157, p, 0);
            linie = 2;
            A19();
            DrawY("STR", powod, "Courier New", 10, 1, 0, 0, 0, 9, p, 0, 0, 0, 255);
            // The reason may take several lines. For example, yDraw 10 moves p down by 15, while
            // yDraw 0 moves it down by a single 5-unit line.
            p = p + (yDraw == 0 ? 5 : yDraw + 5);
            Draw("STR", "Podstawa prawna:", "Courier New", 10, 4, 0, 0, 0, 10, p, 0);
            p +=5;
            Draw("STR", "Ustawa z dnia 13 marca 2003 r. o szczególnych zasadach rozwiązywania z pracownikami", "Courier New", 10, 1, 0, 0, 0, 10, p, 0);
            p += 5;
            Draw("STR", "stosunku pracy z przyczyn niedotyczących pracowników (Dz. U. Nr 90, poz. 844) z ", "Courier New", 10, 1, 0, 0, 0, 10, p, 0);

            p += 5;
            Draw("STR", "późniejszymi zmianami.", "Courier New", 10, 1, 0, 0, 0, 10, p, 0);

            linie = 3;
            A19();
            Draw("STR", "Pouczenie:", "Courier New", 10, 4, 0, 0, 0, 10, p, 0);

            p += 5;
            
            Draw("STR", "Jednocześnie informuję, iż w terminie 21 dni od dnia doręczenia niniejszego pisma przy-", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            
            p += 5;
            Draw("STR", "-sługuje Panu(i) prawo wniesienia odwołania do:", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            
            p += 5;
            // For example, lengths 50 and 40 sum to 90, which is over 80, so each value gets its
            // own dotted row. Shorter pairs share one row, joined by a comma.
            if (Length(t[6]) + Length(t[7]) > 80)
            {
                Draw("STR", ".......................................................................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0, 0, 1);
                // Drawing the text at p - 1 sets it just above its dotted rule.
                Draw("STR", t[6], "Courier New", 10, 1, 0, 0, 0, 15, p - 1, 0);
                p += 5;
                Draw("STR", ".......................................................................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0, 0, 1);
                Draw("STR", t[7], "Courier New", 10, 1, 0, 0, 0, 15, p - 1, 0);
            }
            else
            {
                Draw("STR", ".......................................................................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0, 0, 1);
                Draw("STR", t[6] + ", " + t[7], "Courier New", 10, 1, 0, 0, 0, 15, p - 1, 0);
            }
            
            linie = 8;
            A19();
            Draw("STR", "................................                       ............................ ", "Courier New", 10, 0, 0, 0, 0, 13, p, 0);
            p += 5;
            // The signature captions use size 9 and a 4-unit step instead of 5, so the two caption
            // lines sit closer together.
            Draw("STR", "potwierdzenie odbioru pracownika                                  podpis pracodawcy lub", "Courier New", 9, 2, 0, 0, 0, 15, p, 0);
            p += 4;
            Draw("STR", "data i podpis                                              osoby upoważnionej      ", "Courier New", 9, 2, 0, 0, 0, 30, p, 0);
        }
    }
}

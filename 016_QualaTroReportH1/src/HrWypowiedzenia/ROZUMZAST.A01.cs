/*
 * Lays out a one-page Polish notice that terminates an employment contract with a notice period,
 * filling the blanks from the t array, okres and data. A01 works down the page by moving the
 * vertical offset p, mostly 5 units per text line. Each section sets linie before calling A19.
 * Fixed labels, dotted leaders and field values are drawn as separate Draw calls that overlap by
 * position.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class ROZUMZAST : ReportBase
    {
        public void A01()
        {
            // When lp is positive, a new page is started before anything is drawn.
            if (lp > 0) NowaStrona();
            Draw("STR", t[8], "Verdana", 9, 1, 0, 0, 0, 5, 25, 0);
            p = 35;
            linie = 5;
            A19();

            Draw("STR", "        Pan(i)", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            // The leader sits one unit below the row, and the value drawn next sits on the same
            // row at x 110, so it reads as written on the dotted line.
            Draw("STR", "...........................................", "Courier New", 10, 0, 0, 0, 0, 105, p + 1, 0, 0, 1);

            Draw("STR", t[1] + " " + t[2], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
            p += 5;

            Draw("STR", "zamieszkały(a)", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            Draw("STR", "...........................................", "Courier New", 10, 0, 0, 0, 0, 105, p + 1, 0, 0, 1);
            Draw("STR", t[3], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
            p += 5;

            Draw("STR", "               ", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            Draw("STR", "...........................................", "Courier New", 10, 0, 0, 0, 0, 105, p + 1, 0, 0, 1);
            Draw("STR", t[4], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);

            linie = 4;
            A19();

            // The run of spaces leaves room for the contract date t[5], which is drawn separately
            // at x 140 above the leader on the next call.
            Draw("STR", "Rozwiązuje z Panem(nią) umowę o pracę zawartą w dniu                 z zachowaniem ", "Courier New", 10, 0, 0, 0, 0, 20, p, 0);

            Draw("STR", "                                                     ...............", "Courier New", 10, 0, 0, 0, 0, 20, p + 1, 0, 0, 1);
            Draw("STR", t[5], "Courier New", 10, 1, 0, 0, 0, 140, p, 0);
            p += 5;
            Draw("STR", "                       okresu wypowiedzenia, który upłynie w dniu", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);

            Draw("STR", "......................                                            ..............", "Courier New", 10, 0, 0, 0, 0, 10, p + 1, 0, 0, 1);
            // okres fills the leading dotted gap, at x 13, on the line that ends with the expiry
            // date.
            Draw("STR", okres, "Courier New", 10, 1, 0, 0, 0, 13, p, 0);

            Draw("STR", Format(data, "dd.MM.yyyy"), "Courier New", 10, 1, 0, 0, 0, 157, p, 0);

            linie = 3;
            A19();
            Draw("STR", "Podstawa prawna:", "Courier New", 10, 4, 0, 0, 0, 10, p, 0);
            p += 5;
            Draw("STR", "Art. 33  Kodeksu Pracy", "Courier New", 10, 1, 0, 0, 0, 10, p, 0);
            // The smaller "1", drawn one unit higher, sits just after "Art. 33" as a raised
            // marker.
            Draw("STR", "1", "Courier New", 7, 1, 0, 0, 0, 26, p - 1, 0);

            linie = 3;
            A19();
            Draw("STR", "Pouczenie:", "Courier New", 10, 4, 0, 0, 0, 10, p, 0);
            p += 5;
            // The word "przysługuje" is split across two rows, and this row ends with "przy".
            Draw("STR", "Jednocześnie informuję, iż w terminie 21 dni od dnia doręczenia niniejszego pisma przy", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            
            p += 5;
            Draw("STR", "-sługuje Panu(i) prawo wniesienia odwołania do:", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            p += 5;
            // If t[6] and t[7] together are longer than 80 characters, each gets its own dotted
            // line. For example, lengths 50 and 35 sum to 85, giving two lines, while 40 and 30
            // sum to 70 and are joined with ", " on one line.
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
            // There are two signature leaders, with the employee on the left and the employer on
            // the right, and their captions are on the next two rows.
            Draw("STR", "................................                       ............................ ", "Courier New", 10, 0, 0, 0, 0, 13, p, 0);

            p += 5;
            Draw("STR", "potwierdzenie odbioru pracownika                                 podpis pracodawcy lub   ", "Courier New", 9, 2, 0, 0, 0, 15, p, 0);
            p += 4;
            Draw("STR", "data i podpis                                              osoby upoważnionej      ", "Courier New", 9, 2, 0, 0, 0, 30, p, 0);
        }
    }
}

/*
 * Draws one page of a Polish notice that ends an employment contract because the employee has
 * gained retirement pension rights. A01 fills fixed form text with values from t, the dates data,
 * datak and datan, and the text okres. Each value is drawn in bold over a dotted underline, which
 * sits at p + 1 below its label row. p is raised by 5 or 4 between rows, and linie is set to 5, 4,
 * 3, 3 or 8 just before each A19 call. When lp is above zero, a new page is started first, so
 * several notices can follow one another.
 */
namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class WYPEMER : QualaTro.Algor.ReportBase
    {
        public void A01()
        {
            // Only a later notice, with lp above zero, starts a new page; when lp is zero, drawing
            // begins on the current page.
            if (lp > 0)
                NowaStrona();
            Draw("STR", t[8], "Verdana", 9, 1, 0, 0, 0, 5, 25, 0);
            // Resetting p and linie here makes every notice start from the same values, whatever
            // the previous one left behind.
            p = 35;
            linie = 5;
            A19();
            Draw("STR", "        Pan(i)", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            // The dots use an extra trailing argument and start at 105. The bold value starts at
            // 110 on the same row, so it lies over the dots.
            Draw("STR", "...........................................", "Courier New", 10, 0, 0, 0, 0, 105, p + 1, 0, 0, 1);
            Draw("STR", t[1] + " " + t[2], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
            p += 5;
            Draw("STR", "zamieszkały(a)", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            Draw("STR", "...........................................", "Courier New", 10, 0, 0, 0, 0, 105, p + 1, 0, 0, 1);
            Draw("STR", t[3], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
            p += 5;
            // A blank label keeps the row layout for the second address line held in t[4].
            Draw("STR", "              ", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            Draw("STR", "...........................................", "Courier New", 10, 0, 0, 0, 0, 105, p + 1, 0, 0, 1);
            Draw("STR", t[4], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
            linie = 4;
            A19();
            // Runs of spaces in the fixed sentence leave gaps for the date and t[5], which are
            // drawn separately at positions 40 and 175 on the same row.
            Draw("STR", "Z dniem                 wypowiadam Panu(i) umowę o pracę zawartą w dniu", "Courier New", 10, 0, 0, 0, 0, 15, p, 0);
            Draw("STR", "        ...............                                                 ..............", "Courier New", 10, 0, 0, 0, 0, 15, p + 1, 0, 0, 1);
            Draw("STR", Format(data, "dd.MM.yyyy"), "Courier New", 10, 1, 0, 0, 0, 40, p, 0);
            Draw("STR", t[5], "Courier New", 10, 1, 0, 0, 0, 175, p, 0);
            p += 5;
            Draw("STR", "z zachowaniem                       okresu wypowiedzenia, który upłynie w dniu", "Courier New", 10, 0, 0, 0, 0, 5, p, 0);
            Draw("STR", "              .....................                                            ............", "Courier New", 10, 0, 0, 0, 0, 5, p + 1, 0, 0, 1);
            Draw("STR", okres, "Courier New", 10, 1, 0, 0, 0, 43, p, 0);
            Draw("STR", Format(datak, "dd.MM.yyyy"), "Courier New", 10, 1, 0, 0, 0, 180, p, 0);
            p += 5;
            Draw("STR", "Przyczyną wypowiedzenia umowy o pracę jest uzyskanie przez Pana(nią) z dniem", "Courier New", 10, 0, 0, 0, 0, 15, p, 0);
            Draw("STR", "                                                                             ..........", "Courier New", 10, 0, 0, 0, 0, 15, p + 1, 0, 0, 1);
            Draw("STR", Format(datan, "dd.MM.yyyy"), "Courier New", 10, 1, 0, 0, 0, 182, p, 0);
            p += 5;
            Draw("STR", "uprawnień emerytalnych.", "Courier New", 10, 0, 0, 0, 0, 5, p, 0);
            linie = 3;
            A19();
            Draw("STR", "Podstawa prawna:", "Courier New", 10, 4, 0, 0, 0, 10, p, 0);
            p += 5;
            Draw("STR", "Art. 30 § 1 pkt. 2 Kodeksu Pracy.", "Courier New", 10, 1, 0, 0, 0, 10, p, 0);
            linie = 3;
            A19();
            Draw("STR", "Pouczenie:", "Courier New", 10, 4, 0, 0, 0, 10, p, 0);
            p += 5;
            Draw("STR", "Jednocześnie informuję, iż w terminie 21 dni od dnia doręczenia niniejszego pisma przy-", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            p += 5;
            Draw("STR", "-sługuje Panu(i) prawo wniesienia odwołania do:", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            p += 5;
            // The two entries share one dotted line only if their combined length is at most 80.
            // For example, lengths 50 and 40 give 90, so each gets its own line; lengths 30 and 40
            // give 70, so they are joined.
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
                // The ", " separator adds two characters that the 80 limit does not count.
                Draw("STR", t[6] + ", " + t[7], "Courier New", 10, 1, 0, 0, 0, 15, p - 1, 0);
            }
            linie = 8;
            A19();
            Draw("STR", "................................                       ............................ ", "Courier New", 10, 0, 0, 0, 0, 13, p, 0);
            p += 5;
            Draw("STR", "potwierdzenie odbioru pracownika                                 podpis pracodawcy lub   ", "Courier New", 9, 2, 0, 0, 0, 15, p, 0);
            // p grows by only 4 here, so the two size-9 caption lines sit closer together than the
            // size-10 rows above.
            p += 4;
            Draw("STR", "data i podpis                                              osoby upoważnionej      ", "Courier New", 9, 2, 0, 0, 0, 30, p, 0);
        }
    }
}

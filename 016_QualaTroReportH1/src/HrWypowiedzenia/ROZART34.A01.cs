/*
 * Draws one page of a notice terminating an employment contract under Art. 34 of the Polish Labour
 * Code. Each piece of text is placed by a Draw call at a fixed horizontal offset and at a vertical
 * position held in the shared field p, which moves down by 5 per text line. Recipient details, the
 * contract date and the appeal body come from the t array. The dates come from data, the notice
 * period from okres and an optional contract clause from punkt_u. Between sections linie is
 * assigned and A19 is called.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class ROZART34 : ReportBase
    {
        #region Draw
        public void A01()
        {
            // A new page is started only when lp is positive; when lp is zero the notice is drawn
            // on the current page.
            if (lp > 0)	NowaStrona();
            Draw(this, "STR", t[8], "Verdana", 9, 1, 0, 0, 0, 5, 25, 0);
            // p is reset to 30 so the notice body always starts at the same height, however far
            // down the previous content ended.
            p = 30;
            linie = 6;
            A19();
            Draw(this, "STR", "        Pan(i)", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            // The dotted rule is drawn at p + 1 while the bold value is drawn at p, so the value
            // sits just above its placeholder line.
            Draw(this, "STR", "............................................", "Courier New", 10, 0, 0, 0, 0, 105, p + 1, 0, 0, 1);
            Draw(this, "STR", (t[1] + " ") + (t[2]), "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
            p = p + 5;
            Draw(this, "STR", "zamieszkały(a)", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            Draw(this, "STR", "............................................", "Courier New", 10, 0, 0, 0, 0, 105, p + 1, 0, 0, 1);
            Draw(this, "STR", t[3], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
            p = p + 5;
            Draw(this, "STR", "............................................", "Courier New", 10, 0, 0, 0, 0, 105, p + 1, 0, 0, 1);
            Draw(this, "STR", t[4], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
            // linie is assigned before every A19 call, with 6, 3 or 9 depending on the section
            // that follows.
            linie = 3;
            A19();
            p = p + 5 + 5;
            Draw(this, "STR", "Z dniem               wypowiadam Panu(i) umowę zawartą w dniu ", "Courier New", 10, 0, 0, 0, 0, 20, p, 0);
            Draw(this, "STR", "        .............                                         .............", "Courier New", 10, 0, 0, 0, 0, 20, p, 0, 0, 1);
            // In the running sentences the bold values go at p - 1, above dotted placeholders on
            // row p. Their x offsets line up with the blank gaps left inside the sentence strings.
            Draw(this, "STR", Format(data, "dd.MM.yyyy"), "Courier New", 10, 1, 0, 0, 0, 40, p - 1, 0);
            Draw(this, "STR", t[5], "Courier New", 10, 1, 0, 0, 0, 155, p - 1, 0);
            p = p + 5;
            Draw(this, "STR", "z zachowaniem                     okresu wypowiedzenia, który upłynie w dniu ", "Courier New", 10, 0, 0, 0, 0, 5, p, 0);
            Draw(this, "STR", "              ...................                                            .............", "Courier New", 10, 0, 0, 0, 0, 5, p, 0, 0, 1);
            Draw(this, "STR", okres, "Courier New", 10, 1, 0, 0, 0, 38, p - 1, 0);
            Draw(this, "STR", Format(data, "dd.MM.yyyy"), "Courier New", 10, 1, 0, 0, 0, 170, p - 1, 0);
            linie = 3;
            A19();
            Draw(this, "STR", "Podstawa prawna:", "Courier New", 10, 4, 0, 0, 0, 10, p, 0);
            p = p + 5;
            // With no clause number only the article is cited. Otherwise the clause and the
            // contract date t[5] are appended, for example ust. 3 umowy o pracę z dnia followed by
            // that date.
            if (IsEmpty(punkt_u))
            {
                Draw(this, "STR", "Art. 34 Kodeksu Pracy", "Courier New", 10, 1, 0, 0, 0, 10, p, 0);
            }
            else
            {
                Draw(this, "STR", "Art. 34 Kodeksu Pracy oraz ust. " + ToString(punkt_u) + " umowy o pracę z dnia " + t[5] + " r.", "Courier New", 10, 1, 0, 0, 0, 10, p, 0);
            }
            linie = 3;
            A19();
            Draw(this, "STR", "Pouczenie:", "Courier New", 10, 4, 0, 0, 0, 10, p, 0);
            p = p + 5;
            Draw(this, "STR", "Jednocześnie informuję, iż w terminie 21 dni od dnia doręczenia niniejszego pisma przy-", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            p = p + 5;
            Draw(this, "STR", "-sługuje Panu(i) prawo wniesienia odwołania do:", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            p = p + 5;
            // A combined length above 80 puts t[6] and t[7] on two dotted lines, 5 apart. With
            // lengths 50 and 40, 90 > 80 gives two lines, while 30 and 40 share one line joined by
            // a comma.
            if (Length(t[6]) + Length(t[7]) > 80)
            {
                Draw(this, "STR", ".....................................................................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0, 0, 1); Draw(this, "STR", t[6], "Courier New", 10, 1, 0, 0, 0, 15, p - 1, 0);
                p = p + 5;
                Draw(this, "STR", ".....................................................................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0, 0, 1); Draw(this, "STR", t[7], "Courier New", 10, 1, 0, 0, 0, 15, p - 1, 0);
            }
            else
            {
                Draw(this, "STR", ".....................................................................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0, 0, 1); Draw(this, "STR", t[6] + ", " + t[7], "Courier New", 10, 1, 0, 0, 0, 15, p - 1, 0);
            }
            linie = 9;
            A19();
            Draw(this, "STR", "................................                       ............................ ", "Courier New", 10, 0, 0, 0, 0, 13, p, 0);
            p = p + 5;
            // The signature captions use 9-point text and a step of 4 instead of 5, which keeps
            // them close under the dotted signature lines.
            Draw(this, "STR", "potwierdzenie odbioru pracownika                                 podpis pracodawcy lub   ", "Courier New", 9, 2, 0, 0, 0, 15, p, 0);
            p = p + 4;
            Draw(this, "STR", "data i podpis                                              osoby upoważnionej      ", "Courier New", 9, 2, 0, 0, 0, 30, p, 0);
        }
        #endregion
    }
}

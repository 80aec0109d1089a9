/*
 * Draws a printed notice's header: a stamp flag selects the header variant, and a title flag (on
 * when empty) adds three centred title lines.
 */
namespace QualaTro.Report.H1.HrPisma
{
    using QualaTro.Algor;
    
    public partial class INFOURL : ReportBase
    {
        public void A91()
        {
            // An empty stamp flag counts as true, so header variant 0 is used unless the flag is
            // explicitly false.
            if (IsEmpty(pieczec)) { pieczec = true; }
            raport_wydruk = datap;
            RunAlgor("NAGLOWEKKADR", pieczec ? 0 : 1);
            if (IsEmpty(tytul))
            {
                tytul = true;
            }
            if (tytul)
            {
                opis = "Informacja o konieczności wykorzystania zaległego";
                // Centres each line on x = 105 by subtracting half its measured width; a width of
                // 80 gives x = 65.
                x = (105 - ToInt(LengthText(opis, "Verdana", 13, 1) / 2));
                // The title lines sit 5 units apart, at y = 35, 40 and 45.
                Draw("STR", opis, "Verdana", 13, 1, 0, 0, 0, x, 35, 0);
                opis = "urlopu wypoczynkowego i dodatkowego";
                x = (105 - ToInt(LengthText(opis, "Verdana", 13, 1) / 2));
                Draw("STR", opis, "Verdana", 13, 1, 0, 0, 0, x, 40, 0);
                opis = "i konsekwencjach jego niewykorzystania w terminie";
                x = (105 - ToInt(LengthText(opis, "Verdana", 13, 1) / 2));
                Draw("STR", opis, "Verdana", 13, 1, 0, 0, 0, x, 45, 0);
            }
        }
	}
}

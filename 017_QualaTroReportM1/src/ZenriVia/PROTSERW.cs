/*
 * Lays out a report's page header. A left box holds a logo and three centred lines from TFirma. A
 * middle title box holds TNaglowek values and a page-number field, and a right box holds the
 * ordering party. Full-width boxes for the scope of work and the material table headings follow.
 * The vertical cursor x starts at 5 and grows down the page before A18 is called.
 */
namespace QualaTro.Report.M1.ZenriVia
{
    public partial class PROTSERW : QualaTro.Algor.ReportBase
    {

        public void A91()
        {
            this.x = 5;

            this.Draw("REC", 10, x, 60, 30, 0, 0, 0, 1);
            this.Draw("EMF", 25, 7, 33, 14, "LogoEMF");

            // Centres text in the 60-wide box that starts at 10, whose centre is 40. A text 20
            // wide starts at 10 + 30 - 10 = 30.
            x1 = 10 + (30.0 - ToInt(LengthText(TFirma[0], "Verdana", 9, 0) / 2.0));
            this.Draw("STR", TFirma[0], "Verdana", 9, 0, 0, 0, 0, x1, (x + 18), 0);
            x1 = 10 + (30.0 - ToInt(LengthText(TFirma[4] + " " + TFirma[5], "Verdana", 9, 0) / 2.0));
            this.Draw("STR", TFirma[4] + " " + TFirma[5], "Verdana", 9, 0, 0, 0, 0, x1, (x + 22), 0);
            x1 = 10 + (30.0 - ToInt(LengthText(TFirma[3], "Verdana", 9, 0) / 2.0));
            this.Draw("STR", TFirma[3], "Verdana", 9, 0, 0, 0, 0, x1, (x + 26), 0);
            this.Draw("REC", 70, x, 70, 15, 0, 0, 0, 1);

            this.Draw("STR", "Protokół serwisowy", "Verdana", 12, 1, 0, 0, 0, 80, (x + 4), 0);

            this.Draw("STR", TNaglowek[0], "Verdana", 10, 1, 0, 0, 0, 100, (x + 9), 0);
            this.Draw("STR", "Data", "Verdana", 10, 1, 0, 0, 0, 71, (x + 15), 0);
            this.Draw("STR", TNaglowek[1], "Verdana", 10, 1, 0, 0, 0, 90, (x + 19), 0);
            this.Draw("NRS", "Strona + | Strona +/ *", "Verdana", 9, 0, 0, 0, 0, 90, (x + 26), 0);

            this.Draw("REC", 140, x, 60, 30, 0, 0, 0, 1);

            this.Draw("STR", "Zlecający:", "Verdana", 8, 0, 0, 0, 0, 141, (x + 1), 0);
            this.Draw("STR", TNaglowek[3], "Verdana", 9, 0, 0, 0, 0, 141, (x + 5), 0);
            // Moves x below the 30-high top boxes, so 5 becomes 35. It then becomes 60 and 65
            // further down.
            x = x + 30;

            this.Draw("REC", 10, x, 190, 25, 0, 0, 0, 1);
            this.Draw("STR", "Zakres prac:", "Verdana", 8, 0, 0, 0, 0, 11, (x + 1), 0);
            this.Draw("STR", TNaglowek[2], "Verdana", 10, 0, 0, 0, 0, 35, (x + 2), 0);
            x = x + 25;
            this.Draw("REC", 10, x, 190, 10, 0, 0, 0, 1);
            this.Draw("STR", "Materiał:", "Verdana", 10, 1, 0, 0, 0, 100, (x + 3), 0);
            x = x + 5;
            this.LineMove(1, x);
            this.DruP("p01", "Lp.", "[Indeks] Nazwa ", "J.M.", "Ilość  ", "Cena", "Ilość", " Ilość    ");
            this.DruP("p02", "   ", "   \t         ", "    ", "wydana ", "    ", "zużyta", "zwrócona ");

            this.A18();
        }
    }
}

/*
 * Sets up and draws the opening of an employment certificate report. A00 defaults the date, runs
 * step 90 and header 91, then sorts table t. A91 picks the header variant from pieczec and centres
 * the title.
 */
using QualaTro.Algor;
using QualaTro.Report.H1;
namespace QualaTro.Report.H1.HrZleceniowka
{
    public partial class ZASWZLEC : ReportBase
    {
        public void A91()
        {
            if (IsEmpty(pieczec))
            {
                pieczec = true;
            }
            raport_regon = true;
            raport_wydruk = datap;
            // An empty pieczec was set to true above, so variant 0 runs unless pieczec is
            // explicitly false.
            if (pieczec)
            {
                RunAlgor("NAGLOWEKKADR", 0);
            }
            else
            {
                RunAlgor("NAGLOWEKKADR", 1);
            }
            opis = "Zaświadczenie o zatrudnieniu";
            // Centres the title on 105: a text width of 60 gives x = 105 - 30 = 75.
            x = 105.0 - ToInt(this.LengthText(opis, "Verdana", 13, 1) / 2.0);
            Draw("STR", opis, "Verdana", 13, 1, 0, 0, 0, x, 30, 0);
            LineMove(1, 45);
        }

        public void A00()
        {
            // A91 copies datap into raport_wydruk, so the date must be set before it runs.
            if (IsEmpty(datap))
            {
                datap = DataNowD();
            }
            lp = 0;
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            TOrder = Tabl(6);
            TKumul = Tabl(66);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}

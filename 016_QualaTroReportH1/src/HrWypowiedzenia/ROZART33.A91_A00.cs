/*
 * Builds a report for ending a work contract with notice: A00 sets a default date, runs routine 90
 * and header 91, then sorts table t. A91 prints the staff header and an optional centred title.
 */
using QualaTro.Algor;
using System.Drawing.Imaging;


namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class ROZART33 : ReportBase
    {
        #region raport
        public void A91()
        {
            // An unset stamp flag defaults to true and picks header variant 0, while false picks
            // variant 1.
            if (IsEmpty(pieczec)) { pieczec = true; }
            raport_wydruk = datap;
            if (pieczec)
            {
                RunAlgor("NAGLOWEKKADR", 0);
            }
            else
            {
                RunAlgor("NAGLOWEKKADR", 1);
            }
            if (IsEmpty(tytul)) { tytul = true; }
            if (tytul)
            {
                opis = "Rozwiązanie umowy o pracę za wypowiedzeniem";
                // Centres the title on x=105, so a text 40 wide starts at 105-20=85.
                x = 105.0 - ToInt(LengthText(opis, "Verdana", 13, 1) / 2.0);
                Draw("STR", opis, "Verdana", 13, 1, 0, 0, 0, x, 35, 0);
            }
            LineMove(1, 35);
        }
        #endregion raport
        #region A00
        public void A00()
        {
            // With no date set, today is used, and A91 copies this date into raport_wydruk.
            if (IsEmpty(datap)) { datap = DataNowD(); }

            lp = 0;

            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            TOrder = Tabl(new object[] { 9 });
            TKumul = Tabl(new object[] { 130 });
            SqlSorti("t", TOrder, TKumul);
        }
        #endregion A00
    }
}

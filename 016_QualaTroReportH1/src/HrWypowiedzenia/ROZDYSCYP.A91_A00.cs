//HrWypowiedzenia.ROZDYSCYP Raport

using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class ROZDYSCYP : ReportBase
    {
        /// <summary>
        /// Builds a report header: A00 defaults the date to today, resets lp, runs algorithm 90,
        /// passes header 91, and hands TOrder and TKumul to SqlSorti; A91 prints the NAGLOWEKKADR
        /// heading, with or without the stamp, then a centred title.
        /// </summary>
        public void A91()
        {
            // An unset stamp flag defaults to true, which selects variant 0 of NAGLOWEKKADR.
            if (IsEmpty(pieczec))
                pieczec = true;

            raport_wydruk = datap;
            if (pieczec)
                RunAlgor("NAGLOWEKKADR", 0);
            else
                RunAlgor("NAGLOWEKKADR", 1);

            if (IsEmpty(tytul))
                tytul = true;

            if (tytul)
            {
                opis = "Rozwiązanie umowy o pracę bez wypowiedzenia";
                // Centres the title on 105: a text width of 80 gives x = 105 - 40 = 65.
                x = 105.0 - ToInt((LengthText(opis, "Verdana", 13, 1)) / 2.0);
                Draw("STR", opis, "Verdana", 13, 1, 0, 0, 0, x, 35, 0);
            }

            LineMove(1, 35);
        }
        public void A00()
        {
            if (IsEmpty(datap))
                datap = DataNowD();
            lp = 0;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            TOrder = Tabl(9);
            TKumul = Tabl(130);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}

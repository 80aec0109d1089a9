/*
 * Sets up the WYPWAR report: A00 fills empty dates with today, resets the counter, prints the
 * header and sorts by order tables, while A91 chooses the header variant from the stamp flag and
 * draws a centred title.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.H1.HrPisma


{
    public partial class WYPWAR:ReportBase
    {
        public void A91()
        {
            // When empty, the stamp flag defaults to true, which selects header variant 0.
            if (IsEmpty(pieczec)) pieczec = true;

            raport_wydruk = datap;

            if (pieczec)
            {
                RunAlgor("NAGLOWEKKADR", 0);
            }
            else
            {
                RunAlgor("NAGLOWEKKADR", 1);
            }

            if (IsEmpty(tytul)) tytul = true;

            if (tytul)
            {
                opis = "Wypowiedzenie warunków umowy o pracę";
                // Centres the text around 105: for example, a measured length of 80 gives x = 105
                // - 40 = 65.
                x = 105.0 - ToInt(this.LengthText(opis, "Verdana", 12, 1) / 2.0);
                Draw("STR", opis, "Verdana", 12, 1, 0, 0, 0, x, 35, 0);
            }
        }

        public void A00()
        {
            if (IsEmpty(datap)) datap = DataNowD();
            if (IsEmpty(dataw)) dataw = DataNowD();
            lp = 0;
            raport = "WYPWAR";
            A90();
            Header(raport, 91);
            TOrder = Tabl(13);
            TKumul = Tabl(130);

            SqlSorti("t", TOrder, TKumul);
        }

    }

}

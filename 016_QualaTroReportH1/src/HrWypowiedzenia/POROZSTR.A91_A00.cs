/*
 * A00 defaults datap to today, runs step 90 of raportShort and its header step 91, then calls
 * SqlSorti on tables 7 and 130; A91 picks the large or small header.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class POROZSTR : ReportBase
    {
        public void A91() //Naglowek
        {
            // An unset pieczec counts as true, so the large header is the default.
            if (this.IsEmpty(pieczec)) {
                this.pieczec = true;
            }

            this.raport_wydruk = @datap; //Data rap drukuj

            if (pieczec) {
                this.RunAlgor("NAGLOWEKKADR", 0); //Naglowek duży
            } else {
                this.RunAlgor("NAGLOWEKKADR", 1); //Naglowek mały
            }
            this.LineMove(1, 35); //Przelicz poz kursora
        }
        public void A00() //Raport
        {
            // An empty datap becomes the current date.
            if (this.IsEmpty(datap)) datap = this.DataNowD();

            // lp restarts at 0 on each A00 run.
            lp = 0;

            this.RunAlgor(raportShort, 90);
            this.Header(raportShort, 91); // Nagłówek
            TOrder = Tabl(7);
            TKumul = Tabl(130);

            this.SqlSorti("t", this.TOrder, this.TKumul);
        }
    }
}

/*
 * Sets the report flags, runs the NAGLOWEKKADR header algorithm in a mode chosen by pieczec, then
 * draws a two-line bold title centred horizontally at y 40 and 45.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class SKIERBAD : ReportBase
    {
        public void A91()
        {
            // An unset pieczec defaults to true, so the header runs with argument 0.
            if (this.IsEmpty(this.pieczec))
            { this.pieczec = true; }

            this.raport_regon = true;


            this.raport_wydruk = this.datap;

            if (this.pieczec)
            {
                this.RunAlgor("NAGLOWEKKADR", 0);
            }
            else
            {
                this.RunAlgor("NAGLOWEKKADR", 1);
            }
            this.opis = "Skierowanie";

            // Centres the text on x = 105 by subtracting half its measured width; a width of 40
            // gives x = 85.
            this.x = (105d - this.ToInt(this.LengthText(this.opis, "Verdana", 12, 1) / 2d));
            this.Draw("STR", this.opis, "Verdana", 12, 1, 0, 0, 0, this.x, 40, 0);


            this.opis = "do lekarza uprawnionego do przeprowadzenia badań profilaktycznych";
            this.x = (105d - this.ToInt(this.LengthText(this.opis, "Verdana", 12, 1) / 2d));
            this.Draw("STR", this.opis, "Verdana", 12, 1, 0, 0, 0, this.x, 45, 0);
        }
    }
}

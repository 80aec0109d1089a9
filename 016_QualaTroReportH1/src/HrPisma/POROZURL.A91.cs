/*
 * Prints the report header through the NAGLOWEKKADR algorithm, picking its mode from pieczec, then
 * optionally draws a two-line title centred horizontally on 105.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrPisma
{
    public partial class POROZURL : ReportBase
    {

        public void A91()
        {
            // An unset pieczec counts as true, so the header gets argument 0 unless pieczec
            // already holds false.
            if (this.IsEmpty(this.pieczec))
            {
                this.pieczec = true;
            }
            this.raport_wydruk = this.datap;
            if (this.pieczec)
            {
                this.RunAlgor("NAGLOWEKKADR", 0);
            }
            else
            {
                this.RunAlgor("NAGLOWEKKADR", 1);
            }
            if (this.IsEmpty(this.tytul))
            {
                this.tytul = true;
            }
            if (this.tytul)
            {
                this.opis = "Porozumienie o wykorzystaniu urlopu";
                // Centres the text on 105: a measured length of 60 gives x = 105 - 30 = 75.
                this.x = 105.0 - this.ToInt(this.LengthText(this.opis, "Verdana", 13, 1) / 2.0);
                this.Draw("STR", this.opis, "Verdana", 13, 1, 0, 0, 0, this.x, 35, 0);
                this.opis = "w kolejnym zatrudnieniu";
                this.x = 105.0 - this.ToInt(this.LengthText(this.opis, "Verdana", 13, 1) / 2.0);
                this.Draw("STR", this.opis, "Verdana", 13, 1, 0, 0, 0, this.x, 40, 0);
            }
        }
    }
}

/*
 * Draws a report page header: runs the NAGLOWEK0 algorithm, draws the title, optionally a dated
 * line, then two rows of column headings.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiSaldaGrid {
    public partial class BFR06DRU2 : QualaTro.Algor.ReportBase {
        public void A94() {
            // Odbiorca is reset to a nine-element table of empty strings before NAGLOWEK0 runs.
            this.Odbiorca = this.Tabl(new object[]{"","","","","","","","",""});
            this.raport_strona = true;
            this.raport_move = true;
            this.RunAlgor("NAGLOWEK0",0);
            this.Draw("STR",this.tytul,"Verdana",14,0,0,0,0,70,30,0);
            if (this.druk_ods) {
                // d_raportu takes precedence, and dzien is used only when d_raportu is empty.
                if (!this.IsEmpty(this.d_raportu)) {
                    this.Draw("STR","odsetki naliczone na dzień "+this.Format(this.d_raportu,"dd.MM.yyyy")+"r.","Verdana",12,0,0,0,0,70,35,0);
                } else {
                    this.Draw("STR","odsetki naliczone na dzień "+this.Format(this.dzien,"dd.MM.yyyy")+"r.","Verdana",12,0,0,0,0,70,35,0);
                }
                this.LineMove(1,5);
            }//if
            // This move runs whether or not the dated line was drawn.
            this.LineMove(1,10);
            // Both DruP rows carry fourteen cells after the template name, so each cell in the
            // second row continues the label above it.
            this.DruP(new string[]{"p21","Lp.","Numer  ","Data   ","Termin   ","Opis","Dni ","Kwota zł  ","Kwota wal.","Kwota zł  ","Kwota wal.","Sym.","Data ","T","Kurs"});
            this.DruP(new string[]{"p22","   ","faktury","faktury","płatności","    ","zwł.","należności","należności","zobowiązań","zobowiązań","wal.","kursu"," ","wal."});
        }
    }
}

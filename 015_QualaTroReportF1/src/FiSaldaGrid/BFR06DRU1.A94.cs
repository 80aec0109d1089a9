/*
 * Prints the page header: it sets raport_strona, runs NAGLOWEK0, draws the title, optionally adds
 * an interest-date line, then prints a two-row column heading.
 */
namespace QualaTro.Report.F1.FiSaldaGrid {

  public partial class BFR06DRU1: QualaTro.Algor.ReportBase {
    public void A94() {
        this.raport_strona = true;
        this.RunAlgor("NAGLOWEK0", 0);
#line  20   "FiSaldaGrid\BFR06DRU1.erp" 
        Draw("STR", this.tytul, "Verdana", 14, 0, 0, 0, 0, 70, 30, 0);
#line  21   "FiSaldaGrid\BFR06DRU1.erp" 
        // The date line is drawn only when druk_ods is set, and it uses d_raportu unless that is
        // empty, falling back to dzien.
        if( this.druk_ods ) 
#line  22   "FiSaldaGrid\BFR06DRU1.erp" 
            if( !IsEmpty(this.d_raportu) )  
#line  23   "FiSaldaGrid\BFR06DRU1.erp" 
                Draw("STR", "odsetki naliczone na dzień " + (Format(this.d_raportu, "dd.MM.yyyy") + "r."), "Verdana", 12, 0, 0, 0, 0, 70, 36, 0);
#line  24   "FiSaldaGrid\BFR06DRU1.erp" 
            else Draw("STR", "odsetki naliczone na dzień " + (Format(this.dzien, "dd.MM.yyyy") + "r."), "Verdana", 12, 0, 0, 0, 0, 70, 36, 0);
#line  27   "FiSaldaGrid\BFR06DRU1.erp" 
        LineMove(1, 40);
#line  29   "FiSaldaGrid\BFR06DRU1.erp" 
        // The p22 row continues the p21 headings column by column, so both rows must keep the same
        // count and order.
        DruP(new string[] {"p21","Lp.","Numer  ","Data   ","Termin   ","Opis","Dni ","Kwota     ","Kwota     "});
#line  30   "FiSaldaGrid\BFR06DRU1.erp" 
        DruP(new string[] {"p22","   ","faktury","faktury","płatności","    ","zwł.","należności","zobowiązań"});
    }
  }
}

/*
 * Finishes one document: prints a "Razem" row of the kw_ amounts, the amounts in words and the
 * bank accounts, then adds those kw_ amounts into the rkw_ running totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanieEuro {
  public partial class WEZWFAKTODSW: ReportBase {

    public void A02() {
      LineMove(-1, "p03");
      DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
      DruP("p02", "", "", "", "", "Razem", "", this.kw_fak, this.kw_ods, this.kw_fakw, this.kw_odsw);
      LineMove(1, 5);

      // The złoty lines print only when druk_zl is set, while the currency lines always print.
      if ( druk_zl ) {
        DruY("e03", "", "Słownie zł. ", Slownie(this.kw_fak));
      }

      DruY("e03", "", "Słownie "+ wal, SlownieW(this.kw_fakw, wal, "/100" )  );
      LineMove(1, 3);

      if ( druk_zl ) {
        DruP("k02", "", "Rachunek bankowy zł  ", this.kontob);
      }

      DruP("k02", "", "Rachunek bankowy "+wal, this.kontobw);

      abcNADRUK = "B";
      A71();

      // pola do rtf
      if ( druk1 == false ) {
        // The RTF2 parameters are keyed by c_kontr and drawn only when druk1 is false.
        Param("RTF2" + this.c_kontr, this.Osoba[0], this.Osoba[1], this.kontob);
        Draw("RTF", 5, 0, 185, 5, 
            "RTF2", "RTF2_POLA", "RTF2" + this.c_kontr);
      }

      // The totals are added after printing, so the row above shows only this document's amounts.
      rkw_fak = rkw_fak + kw_fak;
      rkw_ods = rkw_ods + kw_ods;
      rkw_fakw = rkw_fakw + kw_fakw;
      rkw_odsw = rkw_odsw + kw_odsw;
    }
  }
}

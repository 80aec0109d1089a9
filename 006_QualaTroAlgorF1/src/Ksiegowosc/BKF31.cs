/*
 * Runs the equipment-insurance settlement function for the chosen month after refusing archived
 * months and asking for confirmation, then reports completion.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc {
  public class BKF31: AlgorBase {
    public void A00() {
      TN = RMArchiw("F1",rok,mc);
      if (TN) {
        ShowM("W miesiącu archiwalnym nie można wykonać rozliczenia!","Komunikat",0,2);
        return;}
      k=ShowM("Czy wykonać rozliczenie ubezpieczenia sprzętu ?","Komunikat",4,1);
      // Nothing runs unless ShowM returns 6.
      if (k==6) {
        ProgressStart();
        // Unlike BKF29, no posting-lock or Haslo2 check runs before this call.
        SqlSetCommand(" SELECT modulf1.rmk_zallelor(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint)",0);
        SqlAddParameter<Int16>("r",rok);
        SqlAddParameter<Int16>("m",mc);
        SqlAddParameter("k",ksiegi);
        SqlAddParameter<Int16>("mk",mcKal);
        SqlAddParameter<Int16>("rk",rokKal);
        SqlOpenDml();
        ReadSelect(0);
        ProgressStop();
        ShowM("Rozliczenie zakończone","Ksiegowość",0,0);}
    }
  }
}

/*
 * Settles RMK invoices in the database for the chosen month, but first stops on an archived month,
 * a locked period or a failed Haslo2 check, and asks for confirmation.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc {
  public class BKF29: AlgorBase {
    public void A00() {
      TN = RMArchiw("F1",rok,mc);
      if (TN) {
        ShowM("W miesiącu archiwalnym nie można wykonać rozliczenia RMK!","Komunikat",0,2);
        return;}
      // The month counts as locked if the calendar period is at or before the lock period (month 3
      // against lock month 5 of the same year is locked), the lock pattern matches 5, and
      // bloka_user does not match the user.
      SqlSetCommand(@" (select coalesce((:a_rok_kal,abs(:a_mc_kal))<=(bloka_rok,abs(bloka_mc)),false)  and coalesce('5'~('^'||bloka_konto),false)  and  not current_user~coalesce(bloka_user,'') from firma  limit 1)",0);
      SqlAddParameter<Int16>("a_rok_kal",rokKal);
      SqlAddParameter<Int16>("a_mc_kal",mcKal);
      SqlOpenQuery(3);
      T1 = (object[])ReadSelect(3);
      if (T1[0]) {
        ShowM("W tym miesiącu księgowania są zablokowane !","Komunikat",0,2);
        return;}
      b=Haslo2();
      if (!b) return;
      k=ShowM("Czy wykonać rozliczenie faktur RMK ?","Komunikat",4,1);
      if (k==6) {
        ProgressStart();
        SqlSetCommand(" SELECT modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint) ",0);
        SqlAddParameter<Int16>("r",rok);
        SqlAddParameter<Int16>("m",mc);
        SqlAddParameter("k",ksiegi);
        SqlAddParameter<Int16>("mk",mcKal);
        SqlAddParameter<Int16>("rk",rokKal);
        SqlOpenQuery(0);
        KOM = (object[])ReadSelect(0);
        ProgressStop();
        // KR01 is refreshed after the call, and a non-empty first column from the function is then
        // shown as a message.
        GridRefreshForm("Księgowość","KR01");
        if (KOM[0]!="") ShowM(KOM[0],"Komunikat",0,0);}
    }
  }
}

/*
 * Converts rok and mc to integers and checks them with RMArchiw. When the user confirms with 6, it
 * runs iksys.stan_transakcji() between ProgressStart and ProgressStop under a wait cursor, then
 * reports completion.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Data; using System.Windows.Forms;

namespace QualaTro.Algor.F1.Finanse
{
 public class BFF04 : AlgorBase
 {
  public void A00()
  { r=ToInt(rokKal); m=ToInt(mcKal); _r=ToInt(rok); _m=ToInt(mc);
    TN = RMArchiw("F1",_r,_m);
    if( !TN )
    { k = ShowM("Czy chcesz uruchomić sprawdzenie stanu transakcji ?","Komunikat",4,1);
      if( k==6 )
      { SetCursor(2,"Zintegrowany System Zarządzania Eden ","Proszę czekać",2);
        ProgressStart();
        SqlSetCommand(" SELECT iksys.stan_transakcji() ",0);
        SqlOpenDml();
        ProgressStop();
        // The cursor is reset only after the DML call and progress stop return, so the wait state
        // covers the whole run.
        SetCursor(0,"","",0);
        ShowM("Sprawdzenie stanu transakcji zakończone","Komunikat",0,0);
      } 
    }
    else { ShowM("W miesiącu archiwalnym nie można sprawdzać stanu transakcji","Komunikat",0,2); }
  }
 }
}

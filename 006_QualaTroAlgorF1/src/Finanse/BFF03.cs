/*
 * Reads the F1 row of iksys.moduly and checks its year and month with RMKalArchiw. When that
 * returns false and ShowM returns 6, it runs iksys.roz_powrot_arch() under a wait cursor.
 * Otherwise it shows a refusal.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Data; using System.Windows.Forms;

namespace QualaTro.Algor.F1.Finanse
{
 public class BFF03 : AlgorBase
 {
  public void A00()
  {
   SqlSetCommand(" SELECT rok_kal,mc_kal,ksiegi FROM iksys.moduly WHERE modul='F1' ",0);
   SqlOpenQuery(0,null);
   TROK = ReadSelect(0);
   // TROK[0] is rok_kal and TROK[1] is mc_kal, following the SELECT's column order, so the year
   // comes first here but second in MiesiacRok.
   TN = RMKalArchiw("F1",TROK[0],TROK[1]);
   if( !TN )
   { k = ShowM("Czy chcesz uruchomić powrót rozrachunków z archiwum na "+MiesiacRok(TROK[1],TROK[0]),"Komunikat",4,1);
     if( k==6 )
     { SetCursor(2,"Zintegrowany System Zarządzania Eden - przepisanie rozpoczęte","Proszę czekać",2);
       SqlSetCommand(" SELECT iksys.roz_powrot_arch() ",0);
       SqlOpenDml();
       SetCursor(0,"","",0);
       ShowM("Powrót rozrachunków z archiwum zakończony","Komunikat",0,0);
     } 
    }
    else { ShowM("W miesiącu archiwalnym nie można wykonać powrotu rozrachunków z archiwum","Komunikat",0,2); }
  }
 }
}

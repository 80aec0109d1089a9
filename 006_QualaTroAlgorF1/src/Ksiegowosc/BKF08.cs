/*
 * Runs the opening-balance database routine after a Haslo2 check and a confirmation, then compacts
 * the ks_zsz and ks_zsz_m tables with PostgreSQL VACUUM FULL and reports completion.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.F1.Ksiegowosc
{
  public class BKF08 : AlgorBase
  {

    //==========================================================================================
    public void A00()
    {
      b = Haslo2();

      // Nothing runs unless Haslo2 returned true.
      if(!(Boolean)(b)) {return;}

      k = ShowM("Czy wykonać bilans otwarcia?", "Komunikat", 4, 1);
      if((Boolean)(k == 6))
      {
        ProgressStart();
        SqlSetCommand("SELECT modulf1.bilans_otwarcia(); ");
        SqlOpenDml();
        ProgressStop();

        // VACUUM FULL rewrites each table and locks it while doing so.
        SqlSetCommand("VACUUM FULL ks_zsz; ");
        SqlOpenDml();

        SqlSetCommand("VACUUM FULL ks_zsz_m; ");
        SqlOpenDml();

        ShowM("Bilans otwarcia został wykonany.", "Komunikat", 0, 0);
      }
    }
  }
}

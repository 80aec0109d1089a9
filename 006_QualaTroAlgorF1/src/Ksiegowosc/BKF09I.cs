/*
 * After a confirmation naming the year in rok, calls konto_renum_dopisz_ks_bo for that year and
 * refreshes the KF09 grid.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.F1.Ksiegowosc
{
  public class BKF09I : AlgorBase
  {

    //==========================================================================================
    public void A00()
    {
      rk = rok;

      k = ShowM("Czy przepisać bilans z księgowości z roku " + rk + " ?", "Komunikat", 4, 1);
      if((Boolean)(k == 6))
      {
        SqlSetCommand(" SELECT konto_renum_dopisz_ks_bo(:_rok::smallint ) ");

        // Bound as Int16 to match the smallint cast in the SQL.
        SqlAddParameterT<Int16>("_rok", rk);
        SqlOpenDml();

        GridRefresh("KF09");
      }
    }
  }
}

/*
 * Reads old and new account values from the KF09 tool strip, passes them to ks_konto_renum after a
 * confirmation, and refreshes the KF09 grid to show the result.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.F1.Ksiegowosc
{
  public class BKF09F : AlgorBase
  {

    //==========================================================================================
    public void A00()
    {
      dynamic k_new = GetToolStripValue("KF09", "KF09_k_new");

      dynamic k_old = GetToolStripValue("KF09", "KF09_k_old");
      k = ShowM("Czy wykonać renumeracje ?", "Komunikat", 4, 1);
      if((Boolean)(k == 6))
      {
        ProgressStart();
        // The old value goes first and the new one second; both are cast to character varying.
        SqlSetCommand(" SELECT ks_konto_renum(:k_old::character varying,:k_new::character varying); ");

        SqlAddParameterT<string>("k_old", k_old);

        SqlAddParameterT<string>("k_new", k_new);
        SqlOpenDml();
        ProgressStop();
        GridRefresh("KF09");

        ShowM("Renumeracja wykonana.", "Komunikat", 0, 0);
      }
    }
  }
}

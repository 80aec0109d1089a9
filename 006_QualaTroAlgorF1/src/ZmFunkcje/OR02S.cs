/*
 * Invoices the current record through the database function zam.zam_obce_realizacja_faktura once
 * id_mg_sprzedaz is empty, neither the M1 nor the F1 archive check reports its month closed, and
 * the user confirms; related grids and counters are then refreshed.
 */
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.ZmFunkcje
{
  public class OR02S: AlgorBase
  {
    public void A00()
    {
      il = RecCount();
      // With no records nothing is checked or shown.
      if (il > 0)
      {
        T = (object[])ReadField(new string[] { "id", "id_mg_sprzedaz", "rok_kal", "mc_kal", "faktura_old" });
        TNS = RMKalArchiw("M1", T[2], T[3]);
        TNK = RMKalArchiw("F1", T[2], T[3]);
        // An existing sale id is reported before any closed month.
        if (!IsEmpty(T[1]))
        {
          this.ShowM("Faktura jest już wystawiona !!", "Zamówienia", 0, 2);
        }
        else if (TNS || TNK)
        {
          this.ShowM("Miesiąc jest zamknięty !!", "Zamówienia", 0, 2);
        }
        else
        {
          k = this.ShowM("Czy chcesz wystawić fakturę?", "Zamówienia", 4, 1);
          // 6 equals DialogResult.Yes; any other answer changes nothing.
          if (k == 6)
          {
            ProgressStart();
            SqlSetCommand(" SELECT zam.zam_obce_realizacja_faktura(:idd) ", 0);
            SqlAddParameter("idd", T[0]);
            SqlOpenQuery(0, null);
            KOM = (object[])ReadSelect(0);
            // The function's first result column carries any message for the user.
            if (KOM[0] != "")
            {
              ShowM(KOM[0], "Komunikat", 0, 2);
            }
            // Refreshing runs whatever message came back.
            GridRefresh("OR02SPEC");
            GridRefresh("OR02REZ");
            RefreshCounters("OR02");
            GridRefresh("OR02", T[0]);
            GridRefresh("OR02NAPSPEC");
            RefreshCounters("OR02NAPSPEC");
            GridRefresh("OR02NAP", T[0]);
            ProgressStop();
          }
        }
      }
    }
  }
}

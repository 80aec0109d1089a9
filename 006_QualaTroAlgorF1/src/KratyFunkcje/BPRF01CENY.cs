/*
 * Asks the user to confirm, then runs the database function kraty.kro_aktualizuj_ceny and reports
 * completion.
 */
using Microsoft.VisualBasic;
using System.Net.Mail;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje
{
  public class BPRF01CENY : AlgorBase
  {

    public void A00()
    {
      k = ShowM("Czy chcesz zaktualizować ceny w parametrach materiałów ?", "Kraty", 4, 1);

      // Any answer other than 6 cancels with a message, and the database is not touched.
      if (k != 6)
      {
        ShowM("Funkcja anulowana.", "Komunikat", 0, 2);
        return;
      }

      SqlSetCommand("SELECT kraty.kro_aktualizuj_ceny()");
      SqlOpenDml();
      ShowM("Aktalizacja zakończona.", "Komunikat", 0, 0);

    }

  }
}

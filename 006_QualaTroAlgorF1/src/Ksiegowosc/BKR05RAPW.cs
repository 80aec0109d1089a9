/*
 * Asks for confirmation when records exist, then calls database function ks_bank_fifo with the
 * current KR05RAP id and refreshes that grid.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
  public class BKR05RAPW : AlgorBase
  {
    public void A00()
    {
      il = (object) RecCount();
      // With zero records, both the prompt and the call are skipped.
      if (il > 0)
      {
        k = ShowM("Czy uruchomić podział walutowy FIFO ?", "Komunikat", 4, 1);
        if (k == 6)
        {
          T = (object) (object[]) ReadField("id");
          SqlSetCommand(" SELECT modulf1.ks_bank_fifo(:KR05RAP.id) ", 0);
          SqlOpenDml();
          GridRefresh("KR05RAP");
        }
      }
    }
  }
}

/*
 * Re-posts the current sales invoice after guarding against no records, a blocked invoice, a
 * declined prompt and an archived month, then runs the database posting function for its id and
 * refreshes the KR03 grid.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.DekretacjaSp
{
  public class KR03DEKR : AlgorBase
  {
    // Kod źródłowy listingu KR03DEKR
    public void A00()
    {
      il = RecCount();
      if (il == 0)
      {
        ShowM("Brak rekordów do dekretacji!", "Komunikat", 0, 2);
        return;
      }
      // The results are indexed 0 to 4 in this field order; later steps use index 0 as year, 1 as
      // month, 3 as id and 4 as the block flag.
      DN = ReadField(new string[5]
      {
                "rok",
                "mc",
                "ksiegi",
                "id",
                "bloka"
      });
      (DN)[3] = Coalesce((DN)[3], 0);
      (DN)[4] = Coalesce((DN)[4], false);
      if ((DN)[4])
      {
        ShowM("Faktura zablokowana", "Faktury sprzedaży", 0, 2);
        return;
      }
      k = ShowM("Czy chcesz ponownie zadekretować fakturę ?", "Dekretacja sprzedaży", 4, 1);
      if (k != 6)
      {
        ShowM("Dekretacja nie została wykonana.", "Faktury sprzedaży", 0, 2);
        return;
      }
      // The archive check uses the year and month; a true result ends the method before any SQL
      // runs.
      TN = RMArchiw("F1", (DN)[0], (DN)[1]);
      if (TN)
      {
        ShowM("Nie można dekretować faktur do miesiąca archiwalnego!", "Faktury sprzedaży", 0, 2);
        return;
      }
      if (!TN)
      {
        SqlSetCommand("SELECT mg.faktura_dekretuj(:_id)", 0);
        SqlAddParameterT<long>("_id", (DN)[3]);
        SqlOpenDml();
        GridRefresh("KR03", (DN)[3]);
        ShowM("Dekretacja zakończona", "Faktury sprzedaży", 0, 0);
      }
    }
  }
}

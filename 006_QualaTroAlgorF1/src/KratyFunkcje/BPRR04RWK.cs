/*
 * Deletes RW documents for the selected grid rows after the user confirms, calling a database
 * function once per id and then refreshing the related grids and counters.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRR04RWK : AlgorBase
    {
    /*----------------------- Usuwa dokumenty RW - Kasowanie -----------------------*/
    public void A00()
    {
      c = ",";
      T = ReadField("id");
      st = GridSelRow();
      // With no row selected, the first value of the current record's id field is used instead.
      if (IsEmpty(st))
        st = ToString(T[0]);
      TID = SplitToTabl(st, c);
      if (IsEmpty(TID[0]))
      {
        return;
      }
      k = ShowM("Czy chcesz skasować dokumenty RW ?", "Kraty", 4, 1);
      if (k == 6)
      {
        ProgressStart();
        foreach (var idd in (TID))
        {
          // Each id is passed separately as a bigint.
          SqlSetCommand(" SELECT kraty.pa_rezerwuj_kas(:idd :: bigint)");
          SqlAddParameterT<long>("idd", idd);
          SqlOpenDml();
          GridRefresh("PRR04", ToInt(idd));
        };
        GridRefreshMyForm("PRR04DOWRW");
        GridRefreshMyForm("PRR04DOWRWPOZ");
        GridRefreshMyForm("PRR04B");
        RefreshCounters("PRR04");
        ProgressStop();
      }
    }
  }
}

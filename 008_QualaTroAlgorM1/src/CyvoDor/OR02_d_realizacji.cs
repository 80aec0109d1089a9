/*
 * Checks the realization date's year against the calculation year: a later year only warns that
 * the order will move, while an earlier year shows a message and fails the check.
 */
namespace QualaTro.Algor.M1.CyvoDor
{
  public class OR02_d_realizacji: AlgorBase
  {
    public void A02()
    {
      TGr = ReadField("d_realizacji");
      r = rokKal;
      m = mcKal;
      rg = Year(ToString(TGr[0]));
      mg = Month(ToString(TGr[0]));
      if (r < rg)
      {
        ShowM("Uwaga \n Data realizacji jest niezgodna z rokiem obliczeniowym! \n Po zatwierdzeniu zamówienie zostanie automatycznie przeniesione do właściwego roku obliczeniowego", "Zamówienia", 0, 2);
      }
      if (rg < r)
      {
        // Only this earlier-year case sets the result to false; equal years pass silently.
        ShowM("Data realizacji archiwalna - popraw !!", "Zamówienia", 0, 2);
        result = false;
      }
    }
  }
}

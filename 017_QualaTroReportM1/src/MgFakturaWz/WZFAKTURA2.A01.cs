/*
 * Prints one p03 row from t, adding its weight and t[9]'s length to running totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaWz
{
  public partial class WZFAKTURA2 : ReportBase
  {
    public void A01()
    {
      // A positive t[10] overrides t[4] for all products below.
      if ((t[10] > 0))
      {
        t[4] = t[10];
      }
      DruY( "p03", t[0], t[1], t[9], t[3], t[2], t[4], t[5], Round(t[4] * t[5], 2) );
      waga = waga + Round(t[4] * t[8], 2);
      if ((ii == 0))
      {
        wart = Round(t[4] * t[5], 2);
        DTVAdd( "FK", "Razem", t[4], wart );
      }
      indobcy = indobcy + Length(t[9]);
    }
  }
}

/*
 * Both methods reset Odbiorca to a Tabl of nine empty strings; only A92 then makes three DruP
 * calls on "m01".
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSaldaGrid
{
  public partial class BFR06DRU2 : ReportBase
  {
    public void A92()
    {
      Odbiorca = (object)Tabl("", "", "", "", "", "", "", "", "");
      DruP("m01");
      // The bare "m01" call runs first, followed by the Linia1 and Linia2 calls.
      DruP("m01", Linia1);
      DruP("m01", Linia2);
    }
    public void A93()
    {
      Odbiorca = (object)Tabl("", "", "", "", "", "", "", "", "");
    }
  }
}

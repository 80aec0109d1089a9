/*
 * Sets result when pdz3's first value and its Slownik2 lookup agree as integers.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
  public class HR06PL4_pdz3 : AlgorBase
  {
    public void A02()
    {
      T = (object[]) ReadField2("pdz3");
      s = DTVRead("Slownik2", ToString(T[0]), 2);
      result = ToInt(s) == ToInt(T[0]);
    }
  }
}

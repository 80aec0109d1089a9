/*
 * Sets result when pdz28's first value and its Slownik2 lookup agree as integers.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
  public class HR06PL4_pdz28 : AlgorBase
  {
    public void A02()
    {
      T = (object[]) ReadField2("pdz28");
      s = DTVRead("Slownik2", ToString(T[0]), 2);
      result = ToInt(s) == ToInt(T[0]);
    }
  }
}

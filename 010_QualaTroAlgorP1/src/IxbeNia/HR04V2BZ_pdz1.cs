
/*
 * Sets result by checking whether the Slownik1 lookup keyed by field pdz1's first element equals
 * that element as an integer.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
  public class HR04V2BZ_pdz1 : QualaTro.Algor.AlgorBase
  {
    public void A02()
    {
      T = (object[])ReadField2("pdz1");
      s = DTVRead("Slownik1", ToString(T[0]), 2);
      if (ToInt(s) == ToInt(T[0]))
      {
        result = true;
      }
      else
      {
        result = false;
      }
    }
  }
}

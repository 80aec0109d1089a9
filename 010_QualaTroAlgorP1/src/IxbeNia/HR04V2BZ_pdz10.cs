
/*
 * Sets result true only when the Slownik1 value read for field pdz10's first element matches that
 * element as an integer.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
  public class HR04V2BZ_pdz10 : QualaTro.Algor.AlgorBase
  {
    public void A02()
    {
      T = (object[])ReadField2("pdz10");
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

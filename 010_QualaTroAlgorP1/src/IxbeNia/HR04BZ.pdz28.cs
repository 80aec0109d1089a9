

/*
 * Same check for field pdz28: result is true only when its Slownik1 lookup equals it numerically.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
  public class HR04BZ_pdz28 : AlgorBase
  {

    public void A02()
    {
T = ReadField2(new string[]{"pdz28"});
s = DTVRead("Slownik1",T[0].ToString(),2);
result = ToInt(s) == ToInt(T[0]) ? true : false;
    }
  }
}

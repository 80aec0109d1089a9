

/*
 * Sets result true when field pdz27 and its Slownik1 lookup value are equal as integers.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
  public class HR04BZ_pdz27 : AlgorBase
  {

    public void A02()
    {
T = ReadField2(new string[]{"pdz27"});
s = DTVRead("Slownik1",T[0].ToString(),2);
result = ToInt(s) == ToInt(T[0]) ? true : false;
    }
  }
}

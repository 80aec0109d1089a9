/*
 * Each class looks up the first value of its field in Slownik2 and sets result true only when the
 * value found equals that key as an integer.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_pdz11:AlgorBase
    {
      public  void A02()
        {
  // T must have at least one non-null element, since T[0] is indexed and converted to a string.
  T = (object[])ReadField2("pdz11");
                        s = DTVRead("Slownik2", T[0].ToString(), 2);
                        result = ToInt(s) == ToInt(T[0]);
        }
    }
    public class HR03_pdz12:AlgorBase
    {
      public  void A02()
        {
     T = (object[])ReadField2("pdz12");
                        s = DTVRead("Slownik2", T[0].ToString(), 2);
                        result = ToInt(s) == ToInt(T[0]);
        }
    }
}

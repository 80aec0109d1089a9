/*
 * Two near-identical checks each read one field as an object array and pass its first element to
 * DTVRead against Slownik1. Each sets result to whether that lookup and the element match as
 * integers.
 */
using QualaTro.Algor.P1.IxbeNia;
namespace QualaTro.Algor.P1.IxbeNia
{

    public class HR04BZ_pdz6 : AlgorBase 
    {
        public void A02()
        {
            {
                // The cast requires the field to hold an object array, and T[0] needs at least one
                // element.
                T = (object[])ReadField2("pdz6");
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

}

namespace QualaTro.Algor.P1.IxbeNia
{

    public class HR04BZ_pdz7: AlgorBase 
    {
        public void A02()
        {
            {
                // Same check as HR04BZ_pdz6, but it reads the pdz7 field.
                T = (object[])ReadField2("pdz7");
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

}

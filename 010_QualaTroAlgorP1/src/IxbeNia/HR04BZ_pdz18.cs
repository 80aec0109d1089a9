using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04BZ_pdz18 : AlgorBase
    {
        public void A02()
        {
            // Field pair: the first element is the dictionary key, the second the expected number;
            // the cast assumes an object array.
            T = (object[])ReadField2("pdz18");
            this.s = DTVRead("Slownik1", ToString(this.T[0]), 2);
            result = ((ToInt(this.s) == ToInt(this.T[1])) 
                ? true 
                : false);
        }
    }
}

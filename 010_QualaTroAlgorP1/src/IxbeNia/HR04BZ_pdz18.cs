using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04BZ_pdz18 : AlgorBase
    {
        public void A02()
        {
            // The field's one value is both the dictionary key and the number it must match;
            // the cast assumes an object array.
            T = (object[])ReadField2("pdz18");
            this.s = DTVRead("Slownik1", ToString(this.T[0]), 2);
            result = ((ToInt(this.s) == ToInt(this.T[0])) 
                ? true 
                : false);
        }
    }
}

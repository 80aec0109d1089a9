/*
 * Sets result to true when the Slownik lookup of the first value of the pdz14 field equals that
 * value as an integer.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05BZ_pdz14 : AlgorBase
    {
        public void A02()
        {
            T = (object[]) this.ReadField2("pdz14");
            s = this.DTVRead("Slownik", ToString(T[0]), 2);
            result = (ToInt(s) == ToInt(T[0])) ? true : false;
        }
    }
}

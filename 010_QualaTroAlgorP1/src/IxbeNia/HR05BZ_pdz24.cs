/*
 * Same integer check as pdz23, but on field pdz24's first item against its Slownik value.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05BZ_pdz24 : AlgorBase
    {
        public void A02()
        {
            T = ReadField2("pdz24");
            s = DTVRead("Slownik", ToString(T[0]), 2);
            result = ToInt(s) == ToInt(T[0]);
        }
	}
}

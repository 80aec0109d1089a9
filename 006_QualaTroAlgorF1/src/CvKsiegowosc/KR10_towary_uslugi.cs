/*
 * A03 reads towary_uslugi and poz_przychody into T, then saves T[0]+T[1] as field przychod.
 */
namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KR10_towary_uslugi : AlgorBase
    {

        public void A03()
        {
            T = ReadField2(new string[] { "towary_uslugi", "poz_przychody" });
            SaveField("przychod",T[0]+T[1]);
        }
    }
}

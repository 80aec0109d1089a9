/*
 * A03 reads four fields into the inherited T, in array order, and saves T[0]+T[1]+T[2]+T[3] as
 * field wydatki.
 */
namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KR10_poz_wydatki : AlgorBase
    {
        public void A03()
        {
            T = ReadField2(new string[] { "zakup", "uboczne", "wynagrodzenia", "poz_wydatki" });
            SaveField("wydatki", T[0] + T[1] + T[2] + T[3]);
        }
    }
}

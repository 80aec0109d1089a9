/*
 * Sets wartosc to ilosc × stawka × procent/100, rounded by the database to two places.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR20D_wartosc : AlgorBase
    {
        public void A01()
        {
            T = ReadField(new string[]{"ilosc", "stawka", "procent"});
            // A null procent falls back to factor 1: 3 × 12.50 gives 7.50 at procent 20, and 37.50
            // without it.
            SqlSetCommand(
                " SELECT " +
                "  round(:ilosc::numeric*:stawka::numeric*coalesce(:procent::numeric*0.01,1),2)", 0);
            SqlAddParameterT<decimal>("ilosc", T[0]);
            SqlAddParameterT<decimal>("stawka", T[1]);
            SqlAddParameterT<decimal>("procent", T[2]);
            SqlOpenQuery(0);
            TW = ReadSelect(0);
            SaveField("wartosc", TW[0]);
        }
    }
}

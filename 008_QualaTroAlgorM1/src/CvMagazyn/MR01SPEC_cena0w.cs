/*
 * Recomputes a line's amount kwotaw and its price cena0 from the master record's exchange rate and
 * the currency's conversion factor.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR01SPEC_cena0w : AlgorBase
    {
        // Przelicz cena0 dla rewizji towaru
        public void A03()
        {
            T = ReadFieldMaster("id_ks_waluta", "kurs");
            TGr = ReadField2("ilosc", "cena0w");
            if (!IsEmpty(T[1])) // kurs może być null
            {
                decimal przelicznik = ToDecimal(1);
                SqlSetCommand(" SELECT przelicznik FROM ks_waluta WHERE id=:_id ");
                SqlAddParameter("_id", T[0]);
                SqlOpenQuery();
                TPrz = ReadSelect();
                // Nothing is saved when the currency id matches no row.
                if (IsSelect)
                {
                    przelicznik = (decimal)TPrz[0];
                    // A zero factor skips saving entirely; e.g. cena0w 10, kurs 4.5 and
                    // przelicznik 100 give cena0 0.4500.
                    if (przelicznik != 0)
                        SaveField("kwotaw", Round(TGr[0] * Coalesce(TGr[1], 0), 2),
                            "cena0", Round(TGr[1] * T[1] / przelicznik, 4));
                }
            }
        }
    }
}

/*
 * Converts the entered quantity with the factor of the chosen conversion record, then saves the
 * converted quantity and a derived per-piece length, asking before it overwrites a different
 * length.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01D_ilosc_przel : AlgorBase
    {
        public void A03()
        {
            // T[0] holds the conversion record id and T[1] the quantity to convert.
            T = (object[])ReadField("id_mg_przeliczniki", "ilosc_przel");
            SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
            SqlAddParameterT<long>("id_p", T[0]);
            SqlOpenQuery();
            TJmP = (object[])ReadSelect();
            // With no matching record, TJmP is reset to an empty pair and nothing is saved.
            if (!IsSelect) { TJmP = Tabl(0, 0); return; }

            if (TJmP[1] != 0)
            {
                T1 = (object[])ReadField("ilosc_przel", "ilosc_szt", "dlugosc");
                // Quantity times factor is rounded to 4 places, then divided by pieces, multiplied
                // by 1000 and rounded to a whole number; quantity 2, factor 1.5 and 3 pieces give
                // 3.0000 and 1000.
                SqlSetCommand(" SELECT coalesce(round((:_il*:_prz),4),0),coalesce(round(round((:_il*:_prz),4)/:_il_szt*1000),0)");
                SqlAddParameterT<decimal>(":_il", T[1]);
                SqlAddParameterT<decimal>(":_il_szt", T1[1]);
                SqlAddParameterT<decimal>(":_prz", TJmP[1]);
                SqlOpenQuery();
                TilP = (object[])ReadSelect();
                // A stored length that matches needs only the quantity refreshed.
                if (Equals(T1[2], TilP[1])) SaveField("ilosc", TilP[0]);
                // An empty length is filled in without asking.
                if (IsEmpty(T1[2]))
                {
                    SaveField("ilosc", TilP[0]);
                    SaveField("dlugosc", ToInt(TilP[1]));
                    return;
                }
                if (!Equals(T1[2], TilP[1]))
                {
                    // Both fields are overwritten only when ShowM returns 6; otherwise the old
                    // values stay.
                    y = ShowM("Zmieniono długość zamienić ?", "Komunikat", 4); if (y == 6)
                    {
                        SaveField("ilosc", TilP[0]);
                        SaveField("dlugosc", ToInt(TilP[1]));
                    }
                }
            }
        }
    }
}

/*
 * Stores the global quantity in ilosc_glob_przel, unchanged when no converter is chosen, otherwise
 * divided by the chosen converter's factor.
 */
namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02SPEC_ilosc_glob : AlgorBase
    {
        /// <summary>
        /// А.9 - ilosc_glob
        /// </summary>
        public void A09()
        {
            TGrid        = ReadField2("id_mg_zam_obce","id_mg_przeliczniki","ilosc_glob","id_mg_slin");
            TGrid9       = ReadField("id_mg_zam_obce","id_mg_przeliczniki","ilosc_glob","id_mg_slin");

            // go gates the factor lookup below; an empty first field skips it.
            go = true;
            if (IsEmpty(TGrid9[0])) go = false;

            // -- przeliczenie na podstawową jednostkę przy wyborze przelicznika
            if (IsEmpty(TGrid9[1]))
            {
                // Without a converter the raw quantity is saved and the factor lookup is skipped.
                SaveField("ilosc_glob_przel",TGrid[2]);
                go = false;
                SqlSetCommand(" SELECT count(*) FROM mg_przeliczniki WHERE id_mg_slin = :id_s ");
                SqlAddParameter("id_s", TGrid9[3]);
                SqlOpenQuery();
                TIP = ReadSelect();
            }

            if (go == true)
            {
            SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
            SqlAddParameterT<long>("id_p", TGrid9[1]);
            SqlOpenQuery();
            TJmP = ReadSelect();
            // With no matching row the factor is zero, so nothing is saved.
            if (!IsSelect) TJmP = Tabl(0,0);
            if (TJmP[1] != 0)
            {
                // For example, quantity 10 with factor 4 stores 2.5, rounded to four decimals.
                il_glob_prz      = Round(TGrid[2] / TJmP[1],4);
                SaveField("ilosc_glob_przel", il_glob_prz);
            }
            }

        }
    }
}

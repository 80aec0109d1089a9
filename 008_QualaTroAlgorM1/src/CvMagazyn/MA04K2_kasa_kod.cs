/*
 * Resolves a code entered for a till dictionary type into a dictionary row. The type picks one of
 * three tables, whose name is saved first; on a match, that row's id, code and name are saved as
 * the eden fields.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MA04K2_kasa_kod : AlgorBase
    {
        /// <summary>
        /// MA04K2_kasa_kod - Kasa na kod
        /// </summary>
        public void A03()
        {


            T = ReadField("kasa_typslow", "kasa_kod");

            // Any type other than JMIAR, PTU or SPZAP saves nothing.
            if (T[0] == "JMIAR")
            {



                SaveField("eden_tabela", "mg_jmiar");

                SqlSetCommand(" SELECT id, jmiar, nazwa FROM mg_jmiar WHERE jmiar=:_kod ");

                SqlAddParameterT<string>("_kod", T[1]);

                SqlOpenQuery();

                T2 = ReadSelect();

                // Without a match, only eden_tabela is saved.
                if (IsSelect)
                {
                    SaveField("eden_id", T2[0], "eden_kod", T2[1], "eden_nazwa", T2[2]);
                }
            }
            else if (T[0] == "PTU")
            {
                SaveField("eden_tabela", "sl_vat");

                // Commas in the code become dots and both sides are cast to integer, so a code
                // such as 23,0 matches a rate of 23.
                SqlSetCommand(" SELECT id, st_vat, opis FROM sl_vat WHERE st_vat_n::numeric::int = valid_numeric(replace(:_kod, ',', '.'),'-1')::Numeric::int ");

                SqlAddParameterT<string>("_kod", T[1]);

                SqlOpenQuery();

                T2 = ReadSelect();

                if (IsSelect)
                {
                    SaveField("eden_id", T2[0], "eden_kod", T2[1], "eden_nazwa", T2[2]);
                }


            }
            else if (T[0] == "SPZAP")
            {



                SaveField("eden_tabela", "mg_spzap");

                // SPZAP is matched on the description column rather than spzap, ignoring case.
                SqlSetCommand(" SELECT id, spzap, opis FROM mg_spzap WHERE Upper(opis) = Upper(:_kod)");

                SqlAddParameterT<string>("_kod", T[1]);

                SqlOpenQuery();

                T2 = ReadSelect();

                if (IsSelect)
                {
                    SaveField("eden_id", T2[0], "eden_kod", T2[1], "eden_nazwa", T2[2]);
                }

            }



        }


    }

}

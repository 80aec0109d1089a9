/*
 * For a new record with a non-empty id_mg_slin_nosny and rodzaj KW or SW, asks the database
 * function kraty.podpowiedz_laczacy for a value and saves it into id_mg_slin_laczacy.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07KW_serratednosny : AlgorBase
    {

        public void A03()
        {
            r = IsNewRecord();
            if (r)
            {
                T = ReadField(new string[]{"id_mg_slin_nosny","oczkoy","serratednosny","dlugl","rodzaj"});
                // Coalesce gives rodzaj an empty-string fallback before the KW/SW comparisons.
                T[4] = Coalesce(T[4], "");
                if (!IsEmpty(T[0]))
                {
                if ((T[4] == "KW") || (T[4] == "SW"))
                {
                SqlSetCommand(@" SELECT kraty.podpowiedz_laczacy(:id_nosny, :oczkoy, null, :serrn, :dlugl, false)" );
                SqlAddParameter("id_nosny", T[0]);
                SqlAddParameterT<decimal>("oczkoy", T[1]);
                SqlAddParameterT<bool>("serrn", T[2]);
                SqlAddParameterT<decimal>("dlugl", T[3]);
                SqlOpenQuery();
                TLaczacy = ReadSelect();
                // Only the first column of the returned row is saved.
                SaveField("id_mg_slin_laczacy", TLaczacy[0]);
                };
                };
            };
        }
    }
}

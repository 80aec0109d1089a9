/*
 * Looks up the mg_magazyny row named by the record's id_mg_magazyny field and saves that row's
 * id_mg_aslin into the record.
 */
namespace QualaTro.Algor.M1.NorvoMex
{
    public class MSLINKROPKIKOSZT : AlgorBase
    {
        public void A05()
        {
            T = ReadFieldMaster("id_mg_magazyny");
            // With no id_mg_magazyny set, nothing is queried and id_mg_aslin stays as it was.
            if (!IsEmpty(T[0]))
            {
                SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id=:_id ");
                SqlAddParameterT<long>("_id",null,T[0]);
                SqlOpenQuery();
                ASLIN = ReadSelect();
                SaveField("id_mg_aslin", ASLIN[0]);
            }

        }
    }
}

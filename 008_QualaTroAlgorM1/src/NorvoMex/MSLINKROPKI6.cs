/*
 * Copies id_mg_aslin from the mg_magazyny row whose id equals the master's id_mg_magazyny into the
 * current record, running the lookup every time A09 is called.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
    // Bezwarunkowo
    public class MSLINKROPKI6 : AlgorBase
    {
        public void A09()
        {

            MAG = (object[])(ReadFieldMaster("id_mg_magazyny"));


            SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id=:_id ", 0);
            SqlAddParameterT<long>("_id", MAG[0]);
            SqlOpenQuery(0, null);
            ASLIN = (object[])(ReadSelect(0));
            SaveField("id_mg_aslin", ASLIN[0]);


        }
    }
}

/*
 * Looks up the nazwa of the mg_slin row whose id is in id_mg_slin and copies it into the nazwa
 * field.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MS11POZ_id_mg_slin : AlgorBase
    {
        public void A03()
        {
            TGr = ReadField2("id_mg_slin");
            // A zero or negative id skips the query, leaving nazwa unchanged.
            if (TGr[0] > 0)
            {
                SqlSetCommand(@" SELECT nazwa FROM mg_slin WHERE id =:id_s ");
                SqlAddParameter("id_s" , TGr[0] );
                SqlOpenQuery();
                TNaz = ReadSelect(0);
                SaveField("nazwa", TNaz[0]);
            }
        }
    }
}

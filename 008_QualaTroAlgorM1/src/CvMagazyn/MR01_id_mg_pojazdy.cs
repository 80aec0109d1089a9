
/*
 * Copies the konto of the vehicle selected in the row's id_mg_pojazdy field from mg_pojazdy into
 * the konto field.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR01_id_mg_pojazdy : AlgorBase
    {
        public void A03()
        {
            dynamic[] par = ReadField2("id_mg_pojazdy");
            // A zero id skips the lookup and leaves konto unchanged.
            if (par[0]!=0)
            {
                SqlSetCommand(" SELECT konto FROM mg_pojazdy WHERE id=:idp ");
                SqlAddParameter("idp", par[0]);
                SqlOpenQuery();
                TKon = (object[])ReadSelect();
                SaveField("konto", TKon[0]);
            }
        }

    }
}

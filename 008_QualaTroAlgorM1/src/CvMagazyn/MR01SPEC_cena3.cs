/*
 * Looks up cena3 in v_kpr for the id in TGr[1], but only when TGr[0] is "2".
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR01SPEC_cena3 : AlgorBase
    {
        public void A03()
        {
            TGr = ReadField2("opera", "id_mg_kpr", "cena3");
            // Any other value leaves TCena unchanged.
            if (TGr[0] == "2")
            {
                // Coalesce returns 0.0 when cena3 is null.
                SqlSetCommand(" SELECT coalesce(cena3,0.0) FROM v_kpr WHERE id = :idd ");
                SqlAddParameter("idd", TGr[1]);
                SqlOpenQuery();
                TCena = ReadSelect();
            }
        }
    }
}

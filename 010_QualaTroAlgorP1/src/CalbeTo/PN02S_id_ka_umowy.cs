/*
 * Reads the ka_umowy id from field id_ka_umowy, queries the linked ka_perso row's imie and
 * nazwisko, and saves both back as fields.
 */
namespace QualaTro.Algor.P1.CalbeTo
{
    public class PN02S_id_ka_umowy : AlgorBase
    {
        public void A03()
        {
            T = ReadField("id_ka_umowy");
            s2 = @"
            		SELECT p.imie, p.nazwisko
            		FROM ka_umowy u
            		LEFT JOIN ka_perso p ON p.id=u.id_ka_perso
            		WHERE u.id = :id_u
            	 ";
            SqlSetCommand(s2);
            // T[0] is bound as a long to :id_u.
            SqlAddParameterT<long>("id_u", T[0]);
            SqlOpenQuery();
            TId = ReadSelect(0);
            SaveField("imie", TId[0], "nazwisko", TId[1]);
        }
    }
}

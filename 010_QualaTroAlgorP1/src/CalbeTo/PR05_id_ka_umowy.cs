/*
 * Fills imie and nazwisko from the person linked to the ka_umowy row named by field id_ka_umowy.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.P1.CalbeTo
{
    public class PR05_id_ka_umowy : AlgorBase
    {
        public void A03()
        {
            T = ReadField("id_ka_umowy");
            // The LEFT JOIN still returns the ka_umowy row when no person matches, with both names
            // null.
            s1 = @"
            		SELECT p.imie, p.nazwisko
            		FROM ka_umowy u
            		LEFT JOIN ka_perso p ON p.id=u.id_ka_perso
            		WHERE u.id = :id_u
            	 ";

            SqlSetCommand(s1);
            SqlAddParameterT<Int64>("id_u", T[0]);
            SqlOpenQuery();
            TId = ReadSelect();
            SaveField("imie", TId[0], "nazwisko", TId[1]);
        }
    }
}

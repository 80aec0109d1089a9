/*
 * Fills imie and nazwisko from the ka_perso row whose id is in field id_ka_perso.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.P1.CalbeTo
{
    public class PR03_id_ka_perso : AlgorBase
    {
        public void A03()
        {
            T = ReadField("id_ka_perso");
            SqlSetCommand(" SELECT imie, nazwisko FROM ka_perso WHERE id = :id_u ");
            SqlAddParameterT<Int64>("id_u", T[0]);
            SqlOpenQuery();
            TId = ReadSelect();
            // TId indexes follow the SELECT column order, so 0 is imie and 1 is nazwisko.
            SaveField("imie", TId[0], "nazwisko", TId[1]);
        }
    }
}

/*
 * Reads an id from field id_ka_perso, looks up that ka_perso row, and saves its imie, nazwisko and
 * pesel into fields.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.CalbeTo
{
    public class PA11_id_ka_perso : AlgorBase
    {
        public void A03()
        {
            T = (object[])ReadField("id_ka_perso");
            SqlSetCommand(" SELECT imie, nazwisko, pesel FROM ka_perso WHERE id = :id_u ", 0);
            SqlAddParameterT<long>("id_u", T[0]);

            SqlOpenQuery(0);
            TId = (object[])ReadSelect(0);
            // TId indices follow the SELECT column order, so reordering the columns reassigns
            // which field gets which value.
            SaveField("imie", TId[0], "nazwisko", TId[1], "pesel", TId[2]);
        }
    }
}

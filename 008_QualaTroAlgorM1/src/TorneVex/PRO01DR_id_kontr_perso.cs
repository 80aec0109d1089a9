/*
 * Reads id_kontr_perso and, when it is positive, stores the linked ka_perso row's imie and
 * nazwisko, joined by one space, in the nazwa field.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01DR_id_kontr_perso : AlgorBase
    {
        public void A03()
        {
            TGr = (object[])ReadField2(new string[] { "id_kontr_perso" });

            if (TGr[0] > 0)
            {
                // Filtering on k.id discards rows the LEFT JOIN leaves unmatched, so it behaves as
                // an inner join.
                SqlSetCommand(" SELECT imie||' '||nazwisko FROM ka_perso p LEFT JOIN kontr_perso k ON k.id_perso=p.id WHERE k.id = :idd ", 0);
                SqlAddParameter("idd", TGr[0]);
                SqlOpenQuery(0);
                TNaz = (object[])ReadSelect(0);
                SaveField("nazwa", TNaz[0]);
            }
        }
    }
}

/*
 * Fills the list name from the description of the matching TYPWYPL dictionary entry, but only when
 * a type code is set and the list name is still empty.
 */
using System.Linq;

namespace QualaTro.Algor.P1.CalbeTo
{
    public class PN02_typ_wypl : AlgorBase
    {
        public void A03() {
            T = ReadField("typ_wypl", "nazwa_listy");
            var typ = T[0];

            // An existing list name is never overwritten.
            if (!IsEmpty(typ) && IsEmpty(T[1]))
            {
                // With limit 1, only one description is read even if the code repeats in the
                // dictionary.
                SqlSetCommand(" select poz.opis from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'TYPWYPL'  where poz.kods=:typ limit 1 ");

                this.SqlAddParameterT<string>("typ", T[0]);
                SqlOpenQuery();

                NAZ= ReadSelect();

                if (IsSelect)
                {
                    SaveField("nazwa_listy", NAZ[0]); 
                }
            }

        }
    }
}

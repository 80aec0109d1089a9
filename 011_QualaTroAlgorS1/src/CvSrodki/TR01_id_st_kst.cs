/*
 * Copies the first character of kods from the st_kst row matching id_st_kst into the grupa field.
 */
using System.Linq;
using QualaTro.Algor.S1;

namespace QualaTro.Algor.S1.CvSrodki
{
// ^^^^^^^^^^^^^^^^^^^ Generuj klasę w innym namespace

    public class TR01_id_st_kst: AlgorBase           // <- zmien nazwe dla swojej klasy
    {
        public void A03()
        {
            R = ReadField("id_st_kst");

            // Positions start at 1, so kods 'ABC' yields 'A'.
            SqlSetCommand(" select substring(kods from 1 for 1) from st_kst where id=:_a");
            SqlAddParameter("_a", R[0]);
            SqlOpenQuery();
            T = ReadSelect();
            SaveField("grupa", T[0]);
        }
    }
}

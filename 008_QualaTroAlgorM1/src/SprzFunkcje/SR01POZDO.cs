/*
 * Passes the record's "id" field, when not empty, to the database function mg.ident_dostaw and
 * shows the first value returned, titled "Magazyn".
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class SR01POZDO : AlgorBase
    {
        public void A00()
        {
            TId = ReadField("id");
            // Only the first value of the id field is checked and used; an empty one skips the
            // query.
            if (!IsEmpty(TId[0]))
            {
                SqlSetCommand(" SELECT mg.ident_dostaw(:id_pozycja::BIGINT ) ");
                SqlAddParameter("id_pozycja", TId[0]);
                SqlOpenQuery();
                TDane = ReadSelect();
                ShowM(TDane[0], "Magazyn");
            }
        }
    }
}

/*
 * Sets the konto field from id_sl_zlece: a negative id reads a type row, any other builds an
 * account from an order row, and konto is saved only if a value comes back.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HB04_id_sl_zlece : AlgorBase
    {
        public void A03()
        {
            T = (object[])(ReadField("id_sl_zlece", "konto"));
            if (!IsEmpty(T[0]))
            {
                if (T[0] < 0)
                {
                    // Negative ids match sl_zlec_typ by absolute value, so -5 reads row 5.
                    SqlSetCommand(" SELECT konto from  sl_zlec_typ where (-1)*id=:id ");
                    SqlAddParameterT<long>("id", T[0]);
                    SqlOpenQuery();
                    D = (object[])ReadSelect();
                }
                else
                {
                    // Builds kon_zlece, then nr_zlece or empty when null, then the suffix 30.
                    SqlSetCommand(" SELECT kon_zlece||coalesce(nr_zlece,'')||'30' from  sl_zlece where id=:id ");
                    SqlAddParameterT<long>("id", T[0]);
                    SqlOpenQuery();
                    D = (object[])ReadSelect();
                };
                if (!IsEmpty(D[0]))
                {
                    SaveField("konto", D[0]);
                };
            };
        }
    }
}

/*
 * A01 reads the customer's order number, and A03 reads it again with the order date and rewrites
 * that date when the number has changed.
 */
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO00_nr_zlec_obcy : AlgorBase
    {
        /// <summary>
        /// Pobranie numeru zlecenia od odbiorcy
        /// </summary>
        public void A01()
        {
            TT1 = ReadField(new[] {"nr_zlec_obcy"});
        }

        /// <summary>
        /// baza.nr_zlec_obcy + data_zlec_obcy
        /// </summary>
        public void A03()
        {
            TT2 = ReadField(new[] {"nr_zlec_obcy", "data_zlecenie_obca"});
            // A01 must run first, since TT1 holds the earlier number.
            if (!Equals(TT1[0], TT2[0]))
            {
                // An empty stored date is left untouched.
                if (!IsEmpty(TT2[1]))
                {
                    d = Data();
                    SaveField("data_zlecenie_obca", d);
                }
            }
        }
    }
}

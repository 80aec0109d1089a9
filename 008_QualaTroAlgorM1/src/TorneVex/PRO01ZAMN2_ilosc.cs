/*
 * Recalculates the converted quantity "ilosc_przel" when "ilosc" changes. A01 stores the quantity
 * in TT1, so it must run before A03, which compares against it and divides by the factor looked up
 * through "id_mg_przeliczniki".
 */
using System.Windows.Forms;
using System.Data.Odbc;


namespace QualaTro.Algor.M1.TorneVex
{
    /// <summary>
    /// Uwzględnia przelicznik zamówienia w ilości
    /// </summary>
    public class PRO01ZAMN2_ilosc : AlgorBase
    {

        public void A01()
        {
            TT1 = (object[])ReadField("ilosc");
        }

        /// <summary>
        /// A03
        /// </summary>
        public void A03()
        {
            TT2 = (object[])ReadField("ilosc");
            // Nothing is recalculated unless the quantity differs from the value captured by A01.
            if (!Equals(TT1[0], TT2[0]))
            {
                T = (object[])ReadField("id_mg_przeliczniki", "ilosc_przel", "ilosc");
                il_prz = T[2];
                if (!IsEmpty(T[0]))
                {
                    SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
                    SqlAddParameterT<long>("id_p", T[0]);
                    SqlOpenQuery();
                    TJmP = (object[])ReadSelect();
                    if (!IsSelect)
                    {
                        TJmP = Tabl(0, 0);
                    }
                    else if (TJmP[1] != 0)
                    {
                        // For example, 10 with a factor of 4 gives 2.5; a missing row or zero
                        // factor keeps the unconverted quantity.
                        il_prz = Round(T[2] / TJmP[1], 4);
                    }

                    SaveField("ilosc_przel", il_prz);
                }
                else
                {
                    // With no conversion selected, the converted quantity is cleared.
                    SaveField("ilosc_przel", NULL);
                }
            }
        }

    }
}

/*
 * Reads three calculation-type values and, for each, calls HideColumn on its matching amount
 * column with true when the type is 1 or 3, else false.
 */
using System.Windows.Forms;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.CalleMex
{
    public partial class PRR01 : AlgorBase
    {
        public void A78()
        {
            // Indexes 0, 1 and 2 of T follow the field order here and pair with kwota, kwota_k and
            // kwota_s.
            T = ReadField2("typ_kalk", "typ_kalk_k", "typ_kalk_s");

            // For example, T[0] of 3 passes true for kwota, while 2 passes false.
            if (T[0] == 1 || T[0] == 3)
            {
                HideColumn("kwota", true);
            }
            else
            {
                HideColumn("kwota", false);
            }

            if (T[1] == 1 || T[1] == 3)
            {
                HideColumn("kwota_k", true);
            }
            else
            {
                HideColumn("kwota_k", false);
            }

            if (T[2] == 1 || T[2] == 3)
            {
                HideColumn("kwota_s", true);
            }
            else
            {
                HideColumn("kwota_s", false);
            }
        }
    }
}

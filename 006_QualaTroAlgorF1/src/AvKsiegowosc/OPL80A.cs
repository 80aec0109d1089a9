/*
 * Each handler checks a condition before letting an action go on: A04 stops when the OPL80A
 * toolbar value is ".", A06 stops non-service users when rok_ksi is filled, and A09 only shows a
 * warning.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
   	 public class OPL80A : AlgorBase
   	 {
        public void A04()
        {
            rodz = GetToolStripValue("OPL80A", "OPL80A_zlew");
            if (rodz == ".")
            {
                ShowM("Wybierz najpierw zlewnie ", "Komunikat", 0, 2);
                result = false;
            }
        }
        public void A06()
        {
            // The coalesce makes a null is_service count as false, so those users get the rok_ksi
            // lock check.
            SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba ",0);
            SqlOpenQuery(0);
            OS = (object[])ReadSelect(0);
            if (!OS[0])
            {
                T = (object[])ReadField(new string[] { "rok_ksi" });
                if (!IsEmpty(T[0]))
                {
                    ShowM("Rekord został zablokowany przez księgowość - Możliwe jest tylko anulowanie poprzez funkcję <Anuluj opłatę>", "Komunikat", 0, 2);
                    result = false;
                }
            }
        }
        public void A09()
        {
            T = (object[])ReadField(new String[] { "reklamacja" });
            // IsEmpty is tested first so an empty value is never checked for true, and result
            // stays unchanged.
            if (!IsEmpty(T[0]) && T[0])
            {
                ShowM("Zaznaczenie parametru <Reklamacja> spowoduje, że informacja będzie zaksięgowana bez względu na kwotę", "Komunikat", 0, 2);
            }
        }
    }
}

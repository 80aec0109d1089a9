/*
 * Checks whether the payroll list in the master record may still be edited, setting result to
 * false when it is blocked, or when its payout date has passed for firm WPK and the second
 * password fails; A12 only runs A03.
 */
using System.Linq;




namespace QualaTro.Algor.P1.GalroNix
{
    public partial class PN05S : AlgorBase
    {
        public void A11()
        {
            T = (object[])ReadFieldMaster("id");
            // coalesce turns a null status or payout date into false.
            SqlSetCommand(" SELECT coalesce(status,false),coalesce(d_wyplaty<now()::date,false) from pl_listy where id=:id ");
            SqlAddParameter("id", T[0]);
            SqlOpenQuery();
            T1 = (object[])ReadSelect();
            if (T1[0])
            {
                ShowM("Lista zablokowana - nie można poprawiać", "Płace", 0, 2);
                result = false;
                return;
            }
            // For other firms a past payout date doesn't stop editing.
            if (T1[1] && idfirm == "WPK")
            {
                ShowM("Data wypłaty już jest archiwalna - konieczne jest drugie hasło żeby poprawiać wypłatę", "Płace", 0, 2);
                b = Haslo2();
                if (!b)
                {
                    result = false;
                    return;
                }
            }
        }
        public void A12()
        {
            A03();
        }

    }
}
